/*
 * Adds or edits one supplier, together with the custom attributes defined for it. On load the form
 * reads the custom field definitions, fills the fixed text boxes from the passed SupplyInfo and
 * builds the custom field controls in the group box, with current values when editing. On save it
 * checks name, contact and phone, then passes the model and the custom values gathered from that
 * same group box to Supply.Add or Update. It then logs the action and raises click. Add mode
 * clears the fixed fields and stays open; edit mode closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AlSkin.AlForm;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 新增/修改供货商：自己保存，保存成功后触发 click
    /// </summary>
    public class FormSupplySet : AlBaseForm
    {
        /// <summary>
        /// 保存成功后的事件
        /// </summary>
        public event GoodsHandler click;

        /// <summary>
        /// Null means add mode; only the one-argument constructor sets it.
        /// </summary>
        private SupplyInfo _supply = null;
        /// <summary>
        /// Holds the custom field definitions loaded on Load; save reads them to collect the group
        /// box values, so saving relies on Load having run.
        /// </summary>
        private DataTable listFields;

        public FormSupplySet()
        {
            InitializeComponent();
        }

        public FormSupplySet(SupplyInfo supply)
        {
            InitializeComponent();
            _supply = supply;
        }

        private void button7_Click(object sender, EventArgs e)
        {
            if (textBox_Name.Text == "" || textBox_Link.Text == "")
            {
                MessageBox.Show("请将信息填写完整", "");
                return;
            }
            // An empty phone is allowed; otherwise it must be 11 digits starting with 1, so
            // 13800000000 passes and 0211234567 fails.
            if (!System.Text.RegularExpressions.Regex.IsMatch(textBox_Tel.Text, "^[1]\\d{10}$") && textBox_Tel.Text != "")
            {
                MessageBox.Show("电话号码格式不正确！", "");
                return;
            }
            // The balance is always passed as 0 from this form, and no control here edits it.
            SupplyInfo model = new SupplyInfo(textBox_Name.Text, textBox_Link.Text, textBox_Address.Text, textBox_Tel.Text, textBox_Bank.Text, textBox_Baccount.Text, 0);
            if (_supply == null)
            {
                if (new Supply().Exists(textBox_Name.Text))
                {
                    MessageBox.Show("此供货商已存在");
                    return;
                }
                if (!new Supply().Add(model, Program.GetCustomHash(listFields, alGroupBox1)))
                {
                    MessageBox.Show("添加失败！");
                    return;
                }
                new SummaryLog().Add(new SummaryLogInfo("添加供货商；供货商名称：" + model.Name, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Add));
                MessageBox.Show("添加成功！");
                textBox_Address.Text = "";
                textBox_Baccount.Text = "";
                textBox_Bank.Text = "";
                textBox_Link.Text = "";
                textBox_Name.Text = "";
                textBox_Tel.Text = "";
                if (click != null)
                    click();
            }
            else
            {
                // There is no duplicate-name check on edit, because the name box is read-only in
                // edit mode and the name cannot change.
                model.id = _supply.id;
                if (!new Supply().Update(model, Program.GetCustomHash(listFields, alGroupBox1)))
                {
                    MessageBox.Show("修改失败！");
                    return;
                }
                new SummaryLog().Add(new SummaryLogInfo("修改供货商；新供货商名称：" + model.Name, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Edit));
                MessageBox.Show("修改成功！");
                if (click != null)
                    click();
                this.Close();
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormSupplySet_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
            listFields = new CustomField().GetCustomFieldList(" Type=2");
            DataRow row = null;
            if (_supply != null)
            {
                textBox_Tel.Text = _supply.Phone;
                textBox_Name.Text = _supply.Name;
                textBox_Link.Text = _supply.Linkmen;
                textBox_Address.Text = _supply.Address;
                textBox_Bank.Text = _supply.Bank;
                textBox_Baccount.Text = _supply.Baccount;
                textBox_Name.ReadOnly = true;
                // Takes the first row of the supplier's list entry so that LoadCustomField can
                // show its stored custom values; row stays null in add mode.
                row = new Supply().GetSupplyList(" ID=" + _supply.id).Rows[0];
            }
            // Runs after the text boxes are filled and builds controls for listFields inside
            // alGroupBox1, the same group box GetCustomHash reads on save.
            Program.LoadCustomField(listFields, alGroupBox1, row);
        }

        private System.ComponentModel.IContainer components = null;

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
            this.button4 = new AlSkin.AlControl.AlButton();
            this.button_Keep = new AlSkin.AlControl.AlButton();
            this.textBox_Tel = new System.Windows.Forms.TextBox();
            this.label_Tel = new System.Windows.Forms.Label();
            this.textBox_Link = new System.Windows.Forms.TextBox();
            this.textBox_Address = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label_Address = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Bank = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_Baccount = new System.Windows.Forms.TextBox();
            this.alGroupBox1 = new AlSkin.AlControl.AlGroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.Transparent;
            this.button4.BaseColor = System.Drawing.Color.Transparent;
            this.button4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.button4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Location = new System.Drawing.Point(286, 323);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(77, 28);
            this.button4.TabIndex = 8;
            this.button4.Text = "关   闭";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button_Keep
            // 
            this.button_Keep.BackColor = System.Drawing.Color.Transparent;
            this.button_Keep.BaseColor = System.Drawing.Color.Transparent;
            this.button_Keep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Keep.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.button_Keep.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button_Keep.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.button_Keep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Keep.Location = new System.Drawing.Point(107, 323);
            this.button_Keep.Name = "button_Keep";
            this.button_Keep.Size = new System.Drawing.Size(77, 28);
            this.button_Keep.TabIndex = 7;
            this.button_Keep.Text = "保  存";
            this.button_Keep.UseVisualStyleBackColor = false;
            this.button_Keep.Click += new System.EventHandler(this.button7_Click);
            // 
            // textBox_Tel
            // 
            this.textBox_Tel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBox_Tel.Location = new System.Drawing.Point(302, 89);
            this.textBox_Tel.Name = "textBox_Tel";
            this.textBox_Tel.Size = new System.Drawing.Size(164, 21);
            this.textBox_Tel.TabIndex = 4;
            // 
            // label_Tel
            // 
            this.label_Tel.AutoSize = true;
            this.label_Tel.BackColor = System.Drawing.Color.Transparent;
            this.label_Tel.Location = new System.Drawing.Point(246, 94);
            this.label_Tel.Name = "label_Tel";
            this.label_Tel.Size = new System.Drawing.Size(53, 12);
            this.label_Tel.TabIndex = 3;
            this.label_Tel.Text = "联系电话";
            // 
            // textBox_Link
            // 
            this.textBox_Link.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBox_Link.Location = new System.Drawing.Point(302, 64);
            this.textBox_Link.Name = "textBox_Link";
            this.textBox_Link.Size = new System.Drawing.Size(164, 21);
            this.textBox_Link.TabIndex = 4;
            // 
            // textBox_Address
            // 
            this.textBox_Address.Location = new System.Drawing.Point(77, 143);
            this.textBox_Address.Name = "textBox_Address";
            this.textBox_Address.Size = new System.Drawing.Size(389, 21);
            this.textBox_Address.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(259, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "联系人";
            // 
            // label_Address
            // 
            this.label_Address.AutoSize = true;
            this.label_Address.BackColor = System.Drawing.Color.Transparent;
            this.label_Address.Location = new System.Drawing.Point(22, 148);
            this.label_Address.Name = "label_Address";
            this.label_Address.Size = new System.Drawing.Size(53, 12);
            this.label_Address.TabIndex = 1;
            this.label_Address.Text = "联系地址";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(78, 62);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(149, 21);
            this.textBox_Name.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(32, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "名  称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(22, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "开户银行";
            // 
            // textBox_Bank
            // 
            this.textBox_Bank.Location = new System.Drawing.Point(77, 89);
            this.textBox_Bank.Name = "textBox_Bank";
            this.textBox_Bank.Size = new System.Drawing.Size(150, 21);
            this.textBox_Bank.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(21, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "银行账号";
            // 
            // textBox_Baccount
            // 
            this.textBox_Baccount.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBox_Baccount.Location = new System.Drawing.Point(77, 116);
            this.textBox_Baccount.Name = "textBox_Baccount";
            this.textBox_Baccount.Size = new System.Drawing.Size(389, 21);
            this.textBox_Baccount.TabIndex = 4;
            // 
            // alGroupBox1
            // 
            this.alGroupBox1.BackColor = System.Drawing.Color.White;
            this.alGroupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(208)))), ((int)(((byte)(153)))));
            this.alGroupBox1.BorderStyle = AlSkin.AlControl.GroupBoxBorderStyle.Flat;
            this.alGroupBox1.Location = new System.Drawing.Point(12, 170);
            this.alGroupBox1.Name = "alGroupBox1";
            this.alGroupBox1.Size = new System.Drawing.Size(454, 135);
            this.alGroupBox1.TabIndex = 1007;
            this.alGroupBox1.TabStop = false;
            this.alGroupBox1.Text = "自定义属性";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(105, 308);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(251, 12);
            this.label5.TabIndex = 1008;
            this.label5.Text = "*注意：联系电话请填写手机号码，也可不填。";
            // 
            // FormSupplySet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(478, 360);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.alGroupBox1);
            this.Controls.Add(this.textBox_Baccount);
            this.Controls.Add(this.textBox_Tel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label_Tel);
            this.Controls.Add(this.textBox_Link);
            this.Controls.Add(this.textBox_Bank);
            this.Controls.Add(this.textBox_Address);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label_Address);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button_Keep);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.button4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSupplySet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "供货商设置";
            this.Load += new System.EventHandler(this.FormSupplySet_Load);
            this.Controls.SetChildIndex(this.button4, 0);
            this.Controls.SetChildIndex(this.textBox_Name, 0);
            this.Controls.SetChildIndex(this.button_Keep, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label_Address, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.textBox_Address, 0);
            this.Controls.SetChildIndex(this.textBox_Bank, 0);
            this.Controls.SetChildIndex(this.textBox_Link, 0);
            this.Controls.SetChildIndex(this.label_Tel, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.textBox_Tel, 0);
            this.Controls.SetChildIndex(this.textBox_Baccount, 0);
            this.Controls.SetChildIndex(this.alGroupBox1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private AlSkin.AlControl.AlButton button4;
        private AlSkin.AlControl.AlButton button_Keep;
        private System.Windows.Forms.TextBox textBox_Link;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_Tel;
        private System.Windows.Forms.Label label_Tel;
        private System.Windows.Forms.TextBox textBox_Address;
        private System.Windows.Forms.Label label_Address;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_Bank;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_Baccount;
        private AlSkin.AlControl.AlGroupBox alGroupBox1;
        internal System.Windows.Forms.Label label5;
    }
}
