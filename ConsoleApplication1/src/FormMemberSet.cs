/*
 * A dialog for adding or editing one member: code, name, optional mobile number, birthday with a
 * lunar or Gregorian flag, and custom attributes taken from the Type=4 field list. On load, edit
 * mode fills the controls from the given member and its database row, while add mode leaves them
 * blank. Saving validates the input, builds a MemberInfo and an attribute hashtable, and hands
 * both to the click subscribers instead of writing anything itself. After an add the form stays
 * open for the next entry; after an edit it closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AlSkin.AlForm;
using SqlDAL;
using AlSkin.AlControl;
using System.Drawing;
using System.Data;
using System.Collections;
using System.Text.RegularExpressions;

namespace ConsoleApplication1
{
    public class FormMemberSet : AlBaseForm
    {
        private IContainer components;
        private AlButton button4;
        private AlButton button_Keep;
        private TextBox textBox_Name;
        private Label label3;
        private TextBox textBox_Code;
        private Label label2;
        private TextBox textBox_Tel;
        private Label label_Tel;
        internal Label label1;
        private Label label4;
        private DateTimePicker dateTimePicker1;
        private AlGroupBox alGroupBox1;
        private RadioButton radioButton_Lunar;
        private RadioButton radioButton_Gregorian;
        /// <summary>
        /// Null means add mode; only the one-argument constructor sets it, and in edit mode its id
        /// is copied onto the saved member.
        /// </summary>
        private MemberInfo _member;
        /// <summary>
        /// Replaced with a freshly queried Type=4 field table on every LoadCustomField call.
        /// </summary>
        private DataTable listFields;

        /// <summary>
        /// Raised on save with the member and its custom-attribute hashtable; if nobody subscribes,
        /// nothing is stored.
        /// </summary>
        public event MemberHandler click;

        /// <summary>
        /// Leaves _member null, so Load shows empty fields and saving takes the add path.
        /// </summary>
        public FormMemberSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A non-null member puts the dialog in edit mode; the parameterless constructor means add
        /// mode.
        /// </summary>
        public FormMemberSet(MemberInfo member)
        {
            InitializeComponent();
            _member = member;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the save button is wired to button7_Click, the close button to
        /// button4_Click and Load to FormMemberSet_Load, and Gregorian starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMemberSet));
            this.button4 = new AlButton();
            this.button_Keep = new AlButton();
            this.textBox_Tel = new TextBox();
            this.label_Tel = new Label();
            this.textBox_Name = new TextBox();
            this.label3 = new Label();
            this.textBox_Code = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label4 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.alGroupBox1 = new AlGroupBox();
            this.radioButton_Lunar = new RadioButton();
            this.radioButton_Gregorian = new RadioButton();
            this.SuspendLayout();
            // 
            // button4
            // 
            this.button4.BackColor = Color.Transparent;
            this.button4.BaseColor = Color.Transparent;
            this.button4.Cursor = Cursors.Hand;
            this.button4.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 128, 255);
            this.button4.FlatAppearance.MouseDownBackColor = Color.FromArgb(128, 255, 128);
            this.button4.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
            this.button4.FlatStyle = FlatStyle.Flat;
            this.button4.Image = (Image)resources.GetObject("button4.Image");
            this.button4.Location = new Point(259, 308);
            this.button4.Name = "button4";
            this.button4.Size = new Size(70, 28);
            this.button4.TabIndex = 8;
            this.button4.Text = "关闭(&E)";
            this.button4.TextAlign = ContentAlignment.MiddleRight;
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // button_Keep
            // 
            this.button_Keep.BackColor = Color.Transparent;
            this.button_Keep.BaseColor = Color.Transparent;
            this.button_Keep.Cursor = Cursors.Hand;
            this.button_Keep.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 128, 255);
            this.button_Keep.FlatAppearance.MouseDownBackColor = Color.FromArgb(128, 255, 128);
            this.button_Keep.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
            this.button_Keep.FlatStyle = FlatStyle.Flat;
            this.button_Keep.Image = (Image)resources.GetObject("button_Keep.Image");
            this.button_Keep.Location = new Point(97, 308);
            this.button_Keep.Name = "button_Keep";
            this.button_Keep.RightToLeft = RightToLeft.No;
            this.button_Keep.Size = new Size(72, 28);
            this.button_Keep.TabIndex = 7;
            this.button_Keep.Text = "保存(&Y)";
            this.button_Keep.TextAlign = ContentAlignment.MiddleRight;
            this.button_Keep.UseVisualStyleBackColor = false;
            this.button_Keep.Click += new EventHandler(this.button7_Click);
            // 
            // textBox_Tel
            // 
            this.textBox_Tel.BackColor = SystemColors.ButtonHighlight;
            this.textBox_Tel.Location = new Point(87, 118);
            this.textBox_Tel.Name = "textBox_Tel";
            this.textBox_Tel.Size = new Size(113, 21);
            this.textBox_Tel.TabIndex = 4;
            // 
            // label_Tel
            // 
            this.label_Tel.AutoSize = true;
            this.label_Tel.BackColor = Color.Transparent;
            this.label_Tel.Location = new Point(22, 122);
            this.label_Tel.Name = "label_Tel";
            this.label_Tel.Size = new Size(65, 12);
            this.label_Tel.TabIndex = 3;
            this.label_Tel.Text = "联系电话：";
            // 
            // textBox_Name
            // 
            this.textBox_Name.BackColor = SystemColors.ButtonHighlight;
            this.textBox_Name.Location = new Point(282, 65);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new Size(113, 21);
            this.textBox_Name.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(217, 68);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "会员姓名：";
            // 
            // textBox_Code
            // 
            this.textBox_Code.Location = new Point(87, 65);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.Size = new Size(113, 21);
            this.textBox_Code.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(22, 68);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "会员编号：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(217, 127);
            this.label1.Name = "label1";
            this.label1.Size = new Size(149, 12);
            this.label1.TabIndex = 1005;
            this.label1.Text = "联系电话请填写手机号码。";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(22, 96);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "会员生日：";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new Point(87, 92);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(116, 21);
            this.dateTimePicker1.TabIndex = 1006;
            // 
            // alGroupBox1
            // 
            this.alGroupBox1.BackColor = Color.White;
            this.alGroupBox1.BorderColor = Color.FromArgb(190, 208, 153);
            this.alGroupBox1.BorderStyle = default(GroupBoxBorderStyle);
            this.alGroupBox1.Location = new Point(12, 145);
            this.alGroupBox1.Name = "alGroupBox1";
            this.alGroupBox1.Size = new Size(454, 145);
            this.alGroupBox1.TabIndex = 1008;
            this.alGroupBox1.TabStop = false;
            this.alGroupBox1.Text = "自定义属性";
            // 
            // radioButton_Lunar
            // 
            this.radioButton_Lunar.AutoSize = true;
            this.radioButton_Lunar.BackColor = Color.Transparent;
            this.radioButton_Lunar.Location = new Point(219, 94);
            this.radioButton_Lunar.Name = "radioButton_Lunar";
            this.radioButton_Lunar.Size = new Size(47, 16);
            this.radioButton_Lunar.TabIndex = 1009;
            this.radioButton_Lunar.Text = "农历";
            this.radioButton_Lunar.UseVisualStyleBackColor = false;
            // 
            // radioButton_Gregorian
            // 
            this.radioButton_Gregorian.AutoSize = true;
            this.radioButton_Gregorian.BackColor = Color.Transparent;
            this.radioButton_Gregorian.Checked = true;
            this.radioButton_Gregorian.Location = new Point(282, 94);
            this.radioButton_Gregorian.Name = "radioButton_Gregorian";
            this.radioButton_Gregorian.Size = new Size(47, 16);
            this.radioButton_Gregorian.TabIndex = 1009;
            this.radioButton_Gregorian.TabStop = true;
            this.radioButton_Gregorian.Text = "公历";
            this.radioButton_Gregorian.UseVisualStyleBackColor = false;
            // 
            // FormMemberSet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 192, 192);
            this.ClientSize = new Size(481, 345);
            this.Controls.Add(this.radioButton_Gregorian);
            this.Controls.Add(this.radioButton_Lunar);
            this.Controls.Add(this.alGroupBox1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_Tel);
            this.Controls.Add(this.label_Tel);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button_Keep);
            this.Controls.Add(this.textBox_Code);
            this.Controls.Add(this.button4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMemberSet";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "会员设置";
            this.Load += new EventHandler(this.FormMemberSet_Load);
            this.Controls.SetChildIndex(this.button4, 0);
            this.Controls.SetChildIndex(this.textBox_Code, 0);
            this.Controls.SetChildIndex(this.button_Keep, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.textBox_Name, 0);
            this.Controls.SetChildIndex(this.label_Tel, 0);
            this.Controls.SetChildIndex(this.textBox_Tel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.dateTimePicker1, 0);
            this.Controls.SetChildIndex(this.alGroupBox1, 0);
            this.Controls.SetChildIndex(this.radioButton_Lunar, 0);
            this.Controls.SetChildIndex(this.radioButton_Gregorian, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The checks run in order, and the first one that fails shows a message and returns before
        /// any event is raised. The code and name checks reject only empty text, so text made of
        /// spaces passes.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (textBox_Code.Text == "")
            {
                MessageBox.Show("请填写会员编号！", "");
                return;
            }
            if (textBox_Name.Text == "")
            {
                MessageBox.Show("请填写会员姓名！", "");
                return;
            }
            // Phone is optional: empty text skips the check, otherwise it must be 11 digits
            // starting with 1, e.g. "13800138000".
            if (!Regex.IsMatch(textBox_Tel.Text, @"^[1]\d{10}$")&&textBox_Tel.Text!="")
            {
                MessageBox.Show("电话号码格式不正确！", "");
                return;
            }
            // Custom attribute values are read from the controls in alGroupBox1, built from the
            // Type=4 field list.
            Hashtable hash = Program.GetCustomHash(new CustomField().GetCustomFieldList(" Type=4"), alGroupBox1);
            // The fourth value is always zero when the member is built here.
            MemberInfo mem = new MemberInfo(textBox_Code.Text, textBox_Name.Text, textBox_Tel.Text,new Decimal(0),dateTimePicker1.Value,radioButton_Lunar.Checked);
            if (_member == null)
            {
                // The duplicate-code check runs only when adding; when editing, the code box is
                // read-only, so the code cannot change.
                if (new Member().Exists(textBox_Code.Text))
                {
                    MessageBox.Show("此会员已存在！");
                    return;
                }
                // With no subscriber, nothing is stored, but the fields below are still cleared.
                if (click != null)
                    click.Invoke(mem,hash);
                // After an add the dialog stays open for the next entry, so code, name, phone and
                // custom fields are cleared; birthday and calendar choice carry over.
                textBox_Name.Text = "";
                textBox_Code.Text = "";
                textBox_Tel.Text = "";
                this.LoadCustomField(null);
            }
            else
            {
                // Carries the edited record's id so the listener updates that member instead of
                // treating it as new.
                mem.id = _member.id;
                if (click != null)
                    click.Invoke(mem, hash);
                // Edit mode closes only after the listeners have handled the update.
                this.Close();
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The icon and colour come from shared Program settings, so they override the designer
        /// values.
        /// </summary>
        private void FormMemberSet_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
            DataRow row = null;
            if (_member != null)
            {
                this.textBox_Tel.Text = this._member.Phone;
                this.textBox_Code.Text = this._member.Code;
                this.textBox_Name.Text = this._member.Name;
                // Fills the picker from the stored birthday so that saving without changes keeps
                // the same value.
                this.dateTimePicker1.Value = this._member.Birthday;
                textBox_Code.ReadOnly = true;
                // True means the birthday is lunar, matching radioButton_Lunar.Checked on save.
                if (_member.Birthday_Type)
                {
                    radioButton_Lunar.Checked = true;
                }
                else
                {
                    radioButton_Gregorian.Checked = true;
                }
                // Fetches the member's full row by id so the custom attribute controls can show
                // the stored values.
                row = new Member().GetMemberList(" ID=" + _member.id).Rows[0];
            }
            // Runs in both modes; in add mode the row is null.
            this.LoadCustomField(row);
        }

        /// <summary>
        /// Queries the field list again on each call and passes it, the group box and the row to
        /// Program.LoadCustomField, so the controls match the current Type=4 definitions.
        /// </summary>
        private void LoadCustomField(DataRow row)
        {
            CustomField bll = new CustomField();
            this.listFields = bll.GetCustomFieldList(" Type=4");
            Program.LoadCustomField(listFields, alGroupBox1, row);
        }
    }
}
