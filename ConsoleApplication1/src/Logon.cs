/*
 * Login dialog: Load fills the account drop-down, and the logon button looks up the chosen account
 * and compares the typed password. On success it stores the operator in Program.CurrMaster and
 * sets DialogResult to OK, which ends the caller's modal ShowDialog call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlSkin.AlForm;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 用户登录
    /// </summary>
    public class Logon : AlBaseForm
    {
        /// <summary>
        /// 0：启动时登录；1：主窗体中重新登录
        /// </summary>
        public int _land = 0;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private ComboBox comboBox_Account;
        private Label label2;
        private TextBox textBox_Pwd;
        private AlSkin.AlControl.AlButton button_Logon;
        private AlSkin.AlControl.AlButton button_Exit;

        public Logon()
        {
            InitializeComponent();
        }

        private void Logon_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
            new SqlDAL.Master().ComboMaster(comboBox_Account, false);
        }

        private void button_Logon_Click(object sender, EventArgs e)
        {
            MasterInfo master = new SqlDAL.Master().GetModel(comboBox_Account.Text);
            // An unknown account (null model) and a wrong password get the same message; the
            // password box is cleared and refocused for another try.
            if (master == null || master.Password != textBox_Pwd.Text)
            {
                MessageBox.Show("账号或密码错误，请重新输入！");
                textBox_Pwd.Text = "";
                textBox_Pwd.Focus();
                return;
            }
            Program.CurrMaster = master;
            // Only a relogin from the main form updates its operator label, because at startup
            // Program.main is assigned after this dialog returns.
            if (_land == 1)
            {
                Program.main.label_Master.Text = "当前操作员：" + master.Name;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void button_Exit_Click(object sender, EventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return Cancel, so startup Main
            // returns without opening the main form.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.comboBox_Account = new ComboBox();
            this.label2 = new Label();
            this.textBox_Pwd = new TextBox();
            this.button_Logon = new AlSkin.AlControl.AlButton();
            this.button_Exit = new AlSkin.AlControl.AlButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(40, 43);
            this.label1.Name = "label1";
            this.label1.Text = "登录账号：";
            // 
            // comboBox_Account
            // 
            this.comboBox_Account.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Account.Location = new Point(110, 40);
            this.comboBox_Account.Name = "comboBox_Account";
            this.comboBox_Account.Size = new Size(170, 20);
            this.comboBox_Account.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(40, 83);
            this.label2.Name = "label2";
            this.label2.Text = "登录密码：";
            // 
            // textBox_Pwd
            // 
            this.textBox_Pwd.Location = new Point(110, 80);
            this.textBox_Pwd.Name = "textBox_Pwd";
            this.textBox_Pwd.PasswordChar = '●';
            this.textBox_Pwd.Size = new Size(170, 21);
            this.textBox_Pwd.TabIndex = 1;
            // 
            // button_Logon
            // 
            this.button_Logon.BackColor = Color.Transparent;
            this.button_Logon.BaseColor = Color.Silver;
            this.button_Logon.Cursor = Cursors.Hand;
            this.button_Logon.Location = new Point(80, 130);
            this.button_Logon.Name = "button_Logon";
            this.button_Logon.Size = new Size(78, 26);
            this.button_Logon.TabIndex = 2;
            this.button_Logon.Text = "登录(&L)";
            this.button_Logon.UseVisualStyleBackColor = false;
            this.button_Logon.Click += new EventHandler(this.button_Logon_Click);
            // 
            // button_Exit
            // 
            this.button_Exit.BackColor = Color.Transparent;
            this.button_Exit.BaseColor = Color.Silver;
            this.button_Exit.Cursor = Cursors.Hand;
            this.button_Exit.Location = new Point(180, 130);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new Size(78, 26);
            this.button_Exit.TabIndex = 3;
            this.button_Exit.Text = "退出(&E)";
            this.button_Exit.UseVisualStyleBackColor = false;
            this.button_Exit.Click += new EventHandler(this.button_Exit_Click);
            // 
            // Logon
            // 
            this.AcceptButton = this.button_Logon;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(330, 180);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_Account);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_Pwd);
            this.Controls.Add(this.button_Logon);
            this.Controls.Add(this.button_Exit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Logon";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "用户登录";
            this.Load += new EventHandler(this.Logon_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
