/*
 * Lock dialog that names the current operator and checks the typed text against that operator's
 * stored password. On a match it clears Program.IsLock, puts the main window back in the taskbar,
 * maximizes and shows it, and then closes itself. On a mismatch it clears the box and stays open.
 * ControlBox is off, so the unlock button, which is also the AcceptButton, is the only way out.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlSkin.AlForm;

namespace ConsoleApplication1
{
    /// <summary>
    /// 系统锁定：输入当前操作员的密码解锁
    /// </summary>
    public class FormLock : AlBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private TextBox textBox_Pwd;
        private AlSkin.AlControl.AlButton button_Unlock;

        public FormLock()
        {
            InitializeComponent();
        }

        private void FormLock_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
            label1.Text = "系统已锁定，当前操作员：" + Program.CurrMaster.Name;
        }

        private void button_Unlock_Click(object sender, EventArgs e)
        {
            // A plain string comparison against the Password held on Program.CurrMaster.
            if (textBox_Pwd.Text != Program.CurrMaster.Password)
            {
                MessageBox.Show("密码错误，请重新输入！");
                textBox_Pwd.Text = "";
                return;
            }
            // The lock flag is cleared before the main window is shown, so the flag is already
            // false when it appears.
            Program.IsLock = false;
            Program.main.ShowInTaskbar = true;
            Program.main.WindowState = FormWindowState.Maximized;
            Program.main.Show();
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components is only set if designer code creates it, so a null check guards the
            // dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBox_Pwd = new TextBox();
            this.button_Unlock = new AlSkin.AlControl.AlButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(30, 30);
            this.label1.Name = "label1";
            this.label1.Text = "系统已锁定";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(30, 73);
            this.label2.Name = "label2";
            this.label2.Text = "登录密码：";
            // 
            // textBox_Pwd
            // 
            this.textBox_Pwd.Location = new Point(100, 70);
            this.textBox_Pwd.Name = "textBox_Pwd";
            this.textBox_Pwd.PasswordChar = '●';
            this.textBox_Pwd.Size = new Size(170, 21);
            this.textBox_Pwd.TabIndex = 0;
            // 
            // button_Unlock
            // 
            this.button_Unlock.BackColor = Color.Transparent;
            this.button_Unlock.BaseColor = Color.Silver;
            this.button_Unlock.Cursor = Cursors.Hand;
            this.button_Unlock.Location = new Point(120, 115);
            this.button_Unlock.Name = "button_Unlock";
            this.button_Unlock.Size = new Size(78, 26);
            this.button_Unlock.TabIndex = 1;
            this.button_Unlock.Text = "解锁(&U)";
            this.button_Unlock.UseVisualStyleBackColor = false;
            this.button_Unlock.Click += new EventHandler(this.button_Unlock_Click);
            // 
            // FormLock
            // 
            this.AcceptButton = this.button_Unlock;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 165);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_Pwd);
            this.Controls.Add(this.button_Unlock);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormLock";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "系统锁定";
            this.Load += new EventHandler(this.FormLock_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
