/*
 * Adds or edits one staff member, depending on whether a StaffInfo was passed to the constructor.
 * On load the form copies that record into its fields. The save button validates the input, checks
 * for a duplicate name, writes through Staff, logs the action and raises click so that a listening
 * list can refresh. In add mode the form stays open and clears its text fields for the next entry;
 * in edit mode it closes after saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlSkin.AlForm;
using AlSkin.AlControl;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 新增/修改员工：自己保存，保存成功后触发 click
    /// </summary>
    public class FormStaffSet : AlBaseForm
    {
        private IContainer components = null;
        private AlButton button4;
        private AlButton button_Keep;
        private TextBox textBox_Name;
        private ComboBox comboBox_Sex;
        private TextBox textBox_Tel;
        private TextBox textBox_Address;
        private TextBox textBox_Remark;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        /// <summary>
        /// Null means add mode; only the one-argument constructor sets it, and both load and save
        /// read it.
        /// </summary>
        private StaffInfo _staff = null;

        /// <summary>
        /// 保存成功后的事件
        /// </summary>
        public event GoodsHandler click;

        public FormStaffSet()
        {
            InitializeComponent();
        }

        public FormStaffSet(StaffInfo staff)
        {
            InitializeComponent();
            _staff = staff;
        }

        private void button_Keep_Click(object sender, EventArgs e)
        {
            if (textBox_Name.Text == "")
            {
                MessageBox.Show("请填写员工姓名！", "");
                return;
            }
            // 性别：0 男，1 女
            StaffInfo model = new StaffInfo(textBox_Address.Text, textBox_Name.Text, textBox_Tel.Text, comboBox_Sex.SelectedIndex, textBox_Remark.Text);
            Staff bll = new Staff();
            if (_staff == null)
            {
                if (bll.Exists(model.Name))
                {
                    MessageBox.Show("此员工已存在");
                    return;
                }
                if (!bll.Add(model))
                {
                    MessageBox.Show("添加失败！");
                    return;
                }
                new SummaryLog().Add(new SummaryLogInfo("添加员工；员工姓名：" + model.Name, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Add));
                MessageBox.Show("添加成功！");
                // Only the text boxes are cleared; the sex selection keeps its last value for the
                // next entry.
                textBox_Name.Text = "";
                textBox_Tel.Text = "";
                textBox_Address.Text = "";
                textBox_Remark.Text = "";
                if (click != null)
                    click();
            }
            else
            {
                model.ID = _staff.ID;
                // The edit path copies the loaded record's ID so that Update targets it, and the
                // duplicate check gets that ID along with the name.
                if (bll.Exists(model.Name, model.ID))
                {
                    MessageBox.Show("此员工已存在");
                    return;
                }
                if (!bll.Update(model))
                {
                    MessageBox.Show("修改失败！");
                    return;
                }
                new SummaryLog().Add(new SummaryLogInfo("修改员工；员工姓名：" + model.Name, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Edit));
                MessageBox.Show("修改成功！");
                if (click != null)
                    click();
                // Close comes after click, so subscribers run while this form is still open.
                this.Close();
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormStaffSet_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
            // A new record starts on the first item. For an existing record the stored Sex index
            // replaces it below, and that index must be 0 or 1, or setting it throws.
            comboBox_Sex.SelectedIndex = 0;
            if (_staff != null)
            {
                textBox_Name.Text = _staff.Name;
                comboBox_Sex.SelectedIndex = _staff.Sex;
                textBox_Tel.Text = _staff.Telephone;
                textBox_Address.Text = _staff.Address;
                textBox_Remark.Text = _staff.Remark;
            }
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
            this.button4 = new AlButton();
            this.button_Keep = new AlButton();
            this.textBox_Name = new TextBox();
            this.comboBox_Sex = new ComboBox();
            this.textBox_Tel = new TextBox();
            this.textBox_Address = new TextBox();
            this.textBox_Remark = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(22, 20);
            this.label1.Name = "label1";
            this.label1.Text = "员工姓名";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new Point(80, 16);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new Size(120, 21);
            this.textBox_Name.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(222, 20);
            this.label2.Name = "label2";
            this.label2.Text = "性  别";
            // 
            // comboBox_Sex
            // 
            this.comboBox_Sex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Sex.Items.AddRange(new object[] { "男", "女" });
            this.comboBox_Sex.Location = new Point(270, 16);
            this.comboBox_Sex.Name = "comboBox_Sex";
            this.comboBox_Sex.Size = new Size(80, 20);
            this.comboBox_Sex.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(22, 50);
            this.label3.Name = "label3";
            this.label3.Text = "联系电话";
            // 
            // textBox_Tel
            // 
            this.textBox_Tel.Location = new Point(80, 46);
            this.textBox_Tel.Name = "textBox_Tel";
            this.textBox_Tel.Size = new Size(270, 21);
            this.textBox_Tel.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(22, 80);
            this.label4.Name = "label4";
            this.label4.Text = "家庭住址";
            // 
            // textBox_Address
            // 
            this.textBox_Address.Location = new Point(80, 76);
            this.textBox_Address.Name = "textBox_Address";
            this.textBox_Address.Size = new Size(270, 21);
            this.textBox_Address.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Location = new Point(22, 110);
            this.label5.Name = "label5";
            this.label5.Text = "备    注";
            // 
            // textBox_Remark
            // 
            this.textBox_Remark.Location = new Point(80, 106);
            this.textBox_Remark.Multiline = true;
            this.textBox_Remark.Name = "textBox_Remark";
            this.textBox_Remark.Size = new Size(270, 60);
            this.textBox_Remark.TabIndex = 4;
            // 
            // button_Keep
            // 
            this.button_Keep.BackColor = Color.Transparent;
            this.button_Keep.Cursor = Cursors.Hand;
            this.button_Keep.FlatStyle = FlatStyle.Flat;
            this.button_Keep.Location = new Point(90, 180);
            this.button_Keep.Name = "button_Keep";
            this.button_Keep.Size = new Size(77, 28);
            this.button_Keep.TabIndex = 5;
            this.button_Keep.Text = "保  存";
            this.button_Keep.UseVisualStyleBackColor = false;
            this.button_Keep.Click += new EventHandler(this.button_Keep_Click);
            // 
            // button4
            // 
            this.button4.BackColor = Color.Transparent;
            this.button4.Cursor = Cursors.Hand;
            this.button4.FlatStyle = FlatStyle.Flat;
            this.button4.Location = new Point(210, 180);
            this.button4.Name = "button4";
            this.button4.Size = new Size(77, 28);
            this.button4.TabIndex = 6;
            this.button4.Text = "关   闭";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // FormStaffSet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(374, 220);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox_Sex);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_Tel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_Address);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox_Remark);
            this.Controls.Add(this.button_Keep);
            this.Controls.Add(this.button4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStaffSet";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "员工设置";
            this.Load += new EventHandler(this.FormStaffSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
