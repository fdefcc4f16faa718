/*
 * Shows the stored system parameters for editing and writes them back. On Load the form reads the
 * single Arguments row through Arguments.GetModel and copies each column into its check box, text
 * box or numeric box. Save builds an ArgumentsInfo from the same controls, in the same constructor
 * order that GetModel uses, and passes it to Arguments.Update. After the update it calls
 * SystemArguments.Load, adds an edit entry to the summary log and shows a confirmation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 参数设置
    /// </summary>
    public class SystemSetup : BaseNormalForm
    {
        /// <summary>
        /// Dispose only disposes this when it is non-null, and InitializeComponent never assigns
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AlSkin.AlControl.AlGroupBox groupBox1;
        private CheckBox checkBox_Number_Neg;
        private CheckBox checkBox_Pur_Mod;
        private CheckBox checkBox_Price_Mod;
        private CheckBox checkBox_Data_Bak;
        private Label label1;
        private TextBox textBox_Data_Path;
        private CheckBox checkBox_Edition_Update;
        private Label label2;
        private TextBox textBox_Company;
        private AlSkin.AlControl.AlGroupBox groupBox2;
        private CheckBox checkBox_Birthday_Remind;
        private Label label3;
        private NumericUpDown numeric_Stock_Number;
        private Label label4;
        private NumericUpDown numeric_Mem_Receivable;
        private Label label5;
        private NumericUpDown numeric_Supply_Payable;
        private Label label6;
        private NumericUpDown numeric_Between_Payable;
        private AlSkin.AlControl.AlButton button_Save;

        public SystemSetup()
        {
            InitializeComponent();
        }

        private void SystemSetup_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;

            // Each Value assignment below throws ArgumentOutOfRangeException if the stored number
            // is outside that box's range. The range is 0 to 1,000,000 for the stock count and 0
            // to 100,000,000 for the three amounts, so a negative stored amount stops the load.
            ArgumentsInfo a = new Arguments().GetModel();
            checkBox_Number_Neg.Checked = a.Number_Neg;
            checkBox_Pur_Mod.Checked = a.Pur_Mod;
            checkBox_Price_Mod.Checked = a.Price_Mod;
            checkBox_Data_Bak.Checked = a.Data_Bak;
            textBox_Data_Path.Text = a.Data_Path;
            checkBox_Edition_Update.Checked = a.Edition_Update;
            textBox_Company.Text = a.Company;
            checkBox_Birthday_Remind.Checked = a.Birthday_Remind;
            numeric_Stock_Number.Value = a.Stock_Number;
            numeric_Mem_Receivable.Value = a.Mem_Receivable;
            numeric_Supply_Payable.Value = a.Supply_Payable;
            numeric_Between_Payable.Value = a.Between_Payable;
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            // The cast to int drops any fraction, but the stock box has no decimal places, so
            // there is none. If Update throws, the reload, the log entry and the message are all
            // skipped.
            new Arguments().Update(new ArgumentsInfo(checkBox_Number_Neg.Checked, checkBox_Pur_Mod.Checked, checkBox_Price_Mod.Checked,
                checkBox_Data_Bak.Checked, textBox_Data_Path.Text, checkBox_Edition_Update.Checked, checkBox_Birthday_Remind.Checked,
                textBox_Company.Text, (int)numeric_Stock_Number.Value, numeric_Mem_Receivable.Value,
                numeric_Supply_Payable.Value, numeric_Between_Payable.Value));
            SystemArguments.Load();
            new SummaryLog().Add(new SummaryLogInfo("修改系统参数", DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Edit));
            MessageBox.Show("保存成功！");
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
            this.groupBox1 = new AlSkin.AlControl.AlGroupBox();
            this.checkBox_Number_Neg = new CheckBox();
            this.checkBox_Pur_Mod = new CheckBox();
            this.checkBox_Price_Mod = new CheckBox();
            this.checkBox_Data_Bak = new CheckBox();
            this.label1 = new Label();
            this.textBox_Data_Path = new TextBox();
            this.checkBox_Edition_Update = new CheckBox();
            this.label2 = new Label();
            this.textBox_Company = new TextBox();
            this.groupBox2 = new AlSkin.AlControl.AlGroupBox();
            this.checkBox_Birthday_Remind = new CheckBox();
            this.label3 = new Label();
            this.numeric_Stock_Number = new NumericUpDown();
            this.label4 = new Label();
            this.numeric_Mem_Receivable = new NumericUpDown();
            this.label5 = new Label();
            this.numeric_Supply_Payable = new NumericUpDown();
            this.label6 = new Label();
            this.numeric_Between_Payable = new NumericUpDown();
            this.button_Save = new AlSkin.AlControl.AlButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Stock_Number)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Mem_Receivable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Supply_Payable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Between_Payable)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top;
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.BorderColor = Color.FromArgb(190, 208, 153);
            this.groupBox1.BorderStyle = AlSkin.AlControl.GroupBoxBorderStyle.Rectangle;
            this.groupBox1.Controls.Add(this.checkBox_Number_Neg);
            this.groupBox1.Controls.Add(this.checkBox_Pur_Mod);
            this.groupBox1.Controls.Add(this.checkBox_Price_Mod);
            this.groupBox1.Controls.Add(this.checkBox_Data_Bak);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox_Data_Path);
            this.groupBox1.Controls.Add(this.checkBox_Edition_Update);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBox_Company);
            this.groupBox1.Location = new Point(120, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(480, 175);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "常规设置";
            // 
            // checkBox_Number_Neg
            // 
            this.checkBox_Number_Neg.AutoSize = true;
            this.checkBox_Number_Neg.Location = new Point(20, 25);
            this.checkBox_Number_Neg.Name = "checkBox_Number_Neg";
            this.checkBox_Number_Neg.TabIndex = 0;
            this.checkBox_Number_Neg.Text = "允许负库存出库";
            // 
            // checkBox_Pur_Mod
            // 
            this.checkBox_Pur_Mod.AutoSize = true;
            this.checkBox_Pur_Mod.Location = new Point(170, 25);
            this.checkBox_Pur_Mod.Name = "checkBox_Pur_Mod";
            this.checkBox_Pur_Mod.TabIndex = 1;
            this.checkBox_Pur_Mod.Text = "采购时可修改进价";
            // 
            // checkBox_Price_Mod
            // 
            this.checkBox_Price_Mod.AutoSize = true;
            this.checkBox_Price_Mod.Location = new Point(320, 25);
            this.checkBox_Price_Mod.Name = "checkBox_Price_Mod";
            this.checkBox_Price_Mod.TabIndex = 2;
            this.checkBox_Price_Mod.Text = "销售时可修改售价";
            // 
            // checkBox_Data_Bak
            // 
            this.checkBox_Data_Bak.AutoSize = true;
            this.checkBox_Data_Bak.Location = new Point(20, 60);
            this.checkBox_Data_Bak.Name = "checkBox_Data_Bak";
            this.checkBox_Data_Bak.TabIndex = 3;
            this.checkBox_Data_Bak.Text = "自动备份数据";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(170, 63);
            this.label1.Name = "label1";
            this.label1.Text = "备份路径：";
            // 
            // textBox_Data_Path
            // 
            this.textBox_Data_Path.Location = new Point(240, 58);
            this.textBox_Data_Path.Name = "textBox_Data_Path";
            this.textBox_Data_Path.Size = new Size(220, 21);
            this.textBox_Data_Path.TabIndex = 4;
            // 
            // checkBox_Edition_Update
            // 
            this.checkBox_Edition_Update.AutoSize = true;
            this.checkBox_Edition_Update.Location = new Point(20, 95);
            this.checkBox_Edition_Update.Name = "checkBox_Edition_Update";
            this.checkBox_Edition_Update.TabIndex = 5;
            this.checkBox_Edition_Update.Text = "自动检查升级";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 135);
            this.label2.Name = "label2";
            this.label2.Text = "公司名称：";
            // 
            // textBox_Company
            // 
            this.textBox_Company.Location = new Point(90, 130);
            this.textBox_Company.Name = "textBox_Company";
            this.textBox_Company.Size = new Size(370, 21);
            this.textBox_Company.TabIndex = 6;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top;
            this.groupBox2.BackColor = Color.Transparent;
            this.groupBox2.BorderColor = Color.FromArgb(190, 208, 153);
            this.groupBox2.BorderStyle = AlSkin.AlControl.GroupBoxBorderStyle.Rectangle;
            this.groupBox2.Controls.Add(this.checkBox_Birthday_Remind);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.numeric_Stock_Number);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.numeric_Mem_Receivable);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.numeric_Supply_Payable);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.numeric_Between_Payable);
            this.groupBox2.Location = new Point(120, 205);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(480, 130);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "今日提醒";
            // 
            // checkBox_Birthday_Remind
            // 
            this.checkBox_Birthday_Remind.AutoSize = true;
            this.checkBox_Birthday_Remind.Location = new Point(20, 25);
            this.checkBox_Birthday_Remind.Name = "checkBox_Birthday_Remind";
            this.checkBox_Birthday_Remind.TabIndex = 0;
            this.checkBox_Birthday_Remind.Text = "会员生日提醒";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(240, 28);
            this.label3.Name = "label3";
            this.label3.Text = "库存数量低于：";
            // 
            // numeric_Stock_Number
            // 
            this.numeric_Stock_Number.Location = new Point(340, 23);
            this.numeric_Stock_Number.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numeric_Stock_Number.Name = "numeric_Stock_Number";
            this.numeric_Stock_Number.Size = new Size(120, 21);
            this.numeric_Stock_Number.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 63);
            this.label4.Name = "label4";
            this.label4.Text = "客户应收款大于：";
            // 
            // numeric_Mem_Receivable
            // 
            this.numeric_Mem_Receivable.DecimalPlaces = 2;
            this.numeric_Mem_Receivable.Location = new Point(120, 58);
            this.numeric_Mem_Receivable.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.numeric_Mem_Receivable.Name = "numeric_Mem_Receivable";
            this.numeric_Mem_Receivable.Size = new Size(110, 21);
            this.numeric_Mem_Receivable.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(240, 63);
            this.label5.Name = "label5";
            this.label5.Text = "供货商应付款大于：";
            // 
            // numeric_Supply_Payable
            // 
            this.numeric_Supply_Payable.DecimalPlaces = 2;
            this.numeric_Supply_Payable.Location = new Point(350, 58);
            this.numeric_Supply_Payable.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.numeric_Supply_Payable.Name = "numeric_Supply_Payable";
            this.numeric_Supply_Payable.Size = new Size(110, 21);
            this.numeric_Supply_Payable.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(20, 98);
            this.label6.Name = "label6";
            this.label6.Text = "往来单位应付款大于：";
            // 
            // numeric_Between_Payable
            // 
            this.numeric_Between_Payable.DecimalPlaces = 2;
            this.numeric_Between_Payable.Location = new Point(150, 93);
            this.numeric_Between_Payable.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.numeric_Between_Payable.Name = "numeric_Between_Payable";
            this.numeric_Between_Payable.Size = new Size(110, 21);
            this.numeric_Between_Payable.TabIndex = 4;
            // 
            // button_Save
            // 
            this.button_Save.Anchor = AnchorStyles.Top;
            this.button_Save.BackColor = Color.Transparent;
            this.button_Save.BaseColor = Color.Silver;
            this.button_Save.Cursor = Cursors.Hand;
            this.button_Save.Location = new Point(320, 350);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new Size(80, 28);
            this.button_Save.TabIndex = 2;
            this.button_Save.Text = "保存设置";
            this.button_Save.UseVisualStyleBackColor = false;
            this.button_Save.Click += new EventHandler(this.button_Save_Click);
            // 
            // SystemSetup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(717, 400);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button_Save);
            this.Name = "SystemSetup";
            this.ShowInTaskbar = false;
            this.Text = "参数设置";
            this.Load += new EventHandler(this.SystemSetup_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Stock_Number)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Mem_Receivable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Supply_Payable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_Between_Payable)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
