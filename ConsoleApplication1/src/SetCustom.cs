/*
 * Maintains the custom field definitions for the category chosen in the type combo box. Bind
 * reloads the grid filtered by CustomType, and a grid click copies a row into the editor and locks
 * the field name. The Add, Edit and Delete buttons build a CustomFieldInfo from the editor or the
 * current row, call CustomField, write a SummaryLog entry, then run Clear and Bind. The ReadOnly
 * state of textBox_Field is the shared flag that tells an existing row from a new entry, and Edit
 * refuses unless a row click has set it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AlSkin.AlControl;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 属性设置：商品、供货商、往来单位、客户的自定义属性(CustomField.Type 1..4)。
    /// 增加时在对应的表中加一列；修改时字段名不变(列不会改名)，只改名称、类型、选项和长度
    /// </summary>
    public class SetCustom : BaseNormalForm
    {
        /// <summary>
        /// 字段类型：下拉框的顺序与 FieldType 的值一一对应
        /// </summary>
        private static readonly string[] FieldTypes = { "varchar", "date", "select" };

        public SetCustom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 选中的属性所属类型：1 商品, 2 供货商, 3 往来单位, 4 客户
        /// </summary>
        private int CustomType
        {
            // SelectedIndex 0..3 maps to types 1..4; while nothing is selected (-1) this gives 0.
            get { return comboBox_Type.SelectedIndex + 1; }
        }

        private void Bind()
        {
            dataGridView1.Rows.Clear();
            // The condition string passed to GetCustomFieldList filters on the Type of the
            // selected category.
            foreach (DataRow row in new CustomField().GetCustomFieldList(" Type=" + CustomType).Rows)
            {
                // Stored type codes become the display names of comboBox_FieldType by position in
                // FieldTypes, e.g. "date" is index 1 and shows as 日期; a code not in the array (-1)
                // is shown as stored.
                int index = Array.IndexOf(FieldTypes, row["FieldType"].ToString());
                dataGridView1.Rows.Add(row["ID"], row["Field"], row["FieldName"], index == -1 ? row["FieldType"] : comboBox_FieldType.Items[index],
                    row["Info"], row["Length"]);
            }
            // Rebinding always unlocks the field name, so after any reload the editor is in
            // new-entry mode until a row is clicked again.
            textBox_Field.ReadOnly = false;
        }

        private void comboBox_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            Bind();
        }

        /// <summary>
        /// 选中一行时把它的值填入右侧，字段名不能修改
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
                return;
            DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
            textBox_Field.Text = row.Cells["Column_Field"].Value.ToString();
            // Locking the field name marks the editor as holding an existing row;
            // button_Edit_Click checks this flag, and the column name itself is never changed.
            textBox_Field.ReadOnly = true;
            textBox_FieldName.Text = row.Cells["Column_FieldName"].Value.ToString();
            // The item is selected by the display name Bind put in the cell, the reverse of Bind's
            // mapping.
            comboBox_FieldType.SelectedItem = row.Cells["Column_FieldType"].Value;
            textBox_Info.Text = row.Cells["Column_Info"].Value.ToString();
            textBox_Length.Text = row.Cells["Column_Length"].Value.ToString();
        }

        private CustomFieldInfo GetModel()
        {
            // The combo's index picks the stored code from FieldTypes, reversing Bind's mapping;
            // Length is parsed as decimal and truncated to int, e.g. "50" gives 50. ID stays unset
            // here and Edit assigns it afterwards.
            return new CustomFieldInfo(textBox_FieldName.Text.Trim(), textBox_Field.Text.Trim(), FieldTypes[comboBox_FieldType.SelectedIndex],
                textBox_Info.Text.Trim(), (int)decimal.Parse(textBox_Length.Text), CustomType);
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            // Add needs both the field name and the display name; Edit checks only the display
            // name because the field name is locked there.
            if (textBox_Field.Text.Trim() == "" || textBox_FieldName.Text.Trim() == "")
            {
                MessageBox.Show("请将信息填写完整", "");
                return;
            }
            CustomFieldInfo model = GetModel();
            // 同名的列已存在时 Add 加列失败，返回 false
            if (!new CustomField().Add(model))
            {
                MessageBox.Show("添加失败！");
                return;
            }
            new SummaryLog().Add(new SummaryLogInfo("添加自定义属性；" + comboBox_Type.Text + "属性名称：" + model.FieldName, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Add));
            // Clear resets the editor and Bind reloads the grid and unlocks the field name,
            // readying the form for a new entry.
            Clear();
            Bind();
            MessageBox.Show("添加成功！");
        }

        private void button_Edit_Click(object sender, EventArgs e)
        {
            // ReadOnly is true only after a row click, so typing a field name and pressing Edit
            // without selecting a row is refused.
            if (dataGridView1.CurrentRow == null || !textBox_Field.ReadOnly)
            {
                MessageBox.Show("请选择要修改的属性！");
                return;
            }
            if (textBox_FieldName.Text.Trim() == "")
            {
                MessageBox.Show("请将信息填写完整", "");
                return;
            }
            CustomFieldInfo model = GetModel();
            // The hidden id column supplies the key, so the update targets the grid's current row.
            model.ID = long.Parse(dataGridView1.CurrentRow.Cells["Column_id"].Value.ToString());
            if (!new CustomField().Update(model))
            {
                MessageBox.Show("修改失败！");
                return;
            }
            new SummaryLog().Add(new SummaryLogInfo("修改自定义属性；" + comboBox_Type.Text + "属性名称：" + model.FieldName, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Edit));
            Clear();
            Bind();
            MessageBox.Show("修改成功！");
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
                return;
            if (MessageBox.Show("此操作将删除该属性及其已保存的内容，不可恢复，是否继续？", "", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            DataGridViewRow row = dataGridView1.CurrentRow;
            // Delete is given only the names, type and id, so field type and options are empty and
            // length is 0.
            CustomFieldInfo model = new CustomFieldInfo(row.Cells["Column_FieldName"].Value.ToString(), row.Cells["Column_Field"].Value.ToString(), "", "", 0, CustomType);
            model.ID = long.Parse(row.Cells["Column_id"].Value.ToString());
            if (!new CustomField().Delete(model))
            {
                MessageBox.Show("删除失败！");
                return;
            }
            new SummaryLog().Add(new SummaryLogInfo("删除自定义属性；" + comboBox_Type.Text + "属性名称：" + model.FieldName, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Delete));
            Clear();
            Bind();
            MessageBox.Show("删除成功", "");
        }

        private void button_Clear_Click(object sender, EventArgs e)
        {
            Clear();
            // Clear leaves ReadOnly unchanged, so the New button unlocks the field name itself.
            textBox_Field.ReadOnly = false;
        }

        private void Clear()
        {
            textBox_Field.Text = "";
            textBox_FieldName.Text = "";
            comboBox_FieldType.SelectedIndex = 0;
            textBox_Info.Text = "";
            // A new entry defaults to length 50 and the first field type, varchar, shown as 文本.
            textBox_Length.Text = "50";
        }

        private void SetCustom_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.alGroupBox1.BackColor = Program.BackColor;
            Clear();
            // Setting the index raises SelectedIndexChanged, which runs the first Bind; Clear runs
            // before it so the editor starts empty.
            comboBox_Type.SelectedIndex = 0;
        }

        #region 初始化
        private IContainer components = null;
        private Label label_Type;
        private ComboBox comboBox_Type;
        private myDataGrid dataGridView1;
        private DataGridViewTextBoxColumn Column_id;
        private DataGridViewTextBoxColumn Column_Field;
        private DataGridViewTextBoxColumn Column_FieldName;
        private DataGridViewTextBoxColumn Column_FieldType;
        private DataGridViewTextBoxColumn Column_Info;
        private DataGridViewTextBoxColumn Column_Length;
        private AlGroupBox alGroupBox1;
        private Label label1;
        private TextBox textBox_Field;
        private Label label2;
        private TextBox textBox_FieldName;
        private Label label3;
        private ComboBox comboBox_FieldType;
        private Label label4;
        private TextBox textBox_Info;
        private Label label5;
        private MyNumberTextBox textBox_Length;
        private AlButton button_Add;
        private AlButton button_Edit;
        private AlButton button_Delete;
        private AlButton button_Clear;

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
            this.label_Type = new Label();
            this.comboBox_Type = new ComboBox();
            this.dataGridView1 = new myDataGrid();
            this.Column_id = new DataGridViewTextBoxColumn();
            this.Column_Field = new DataGridViewTextBoxColumn();
            this.Column_FieldName = new DataGridViewTextBoxColumn();
            this.Column_FieldType = new DataGridViewTextBoxColumn();
            this.Column_Info = new DataGridViewTextBoxColumn();
            this.Column_Length = new DataGridViewTextBoxColumn();
            this.alGroupBox1 = new AlGroupBox();
            this.label1 = new Label();
            this.textBox_Field = new TextBox();
            this.label2 = new Label();
            this.textBox_FieldName = new TextBox();
            this.label3 = new Label();
            this.comboBox_FieldType = new ComboBox();
            this.label4 = new Label();
            this.textBox_Info = new TextBox();
            this.label5 = new Label();
            this.textBox_Length = new MyNumberTextBox();
            this.button_Add = new AlButton();
            this.button_Edit = new AlButton();
            this.button_Delete = new AlButton();
            this.button_Clear = new AlButton();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.alGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Type
            // 
            this.label_Type.AutoSize = true;
            this.label_Type.Location = new Point(12, 15);
            this.label_Type.Name = "label_Type";
            this.label_Type.Text = "属性类型";
            // 
            // comboBox_Type
            // 
            this.comboBox_Type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Type.Items.AddRange(new object[] { "商品", "供货商", "往来单位", "客户" });
            this.comboBox_Type.Location = new Point(71, 12);
            this.comboBox_Type.Name = "comboBox_Type";
            this.comboBox_Type.Size = new Size(121, 20);
            this.comboBox_Type.TabIndex = 0;
            this.comboBox_Type.SelectedIndexChanged += new EventHandler(this.comboBox_Type_SelectedIndexChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_id,
                this.Column_Field,
                this.Column_FieldName,
                this.Column_FieldType,
                this.Column_Info,
                this.Column_Length});
            this.dataGridView1.Location = new Point(0, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(460, 360);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // Column_id
            // 
            this.Column_id.HeaderText = "id";
            this.Column_id.Name = "Column_id";
            this.Column_id.Visible = false;
            // 
            // Column_Field
            // 
            this.Column_Field.HeaderText = "字段名";
            this.Column_Field.Name = "Column_Field";
            this.Column_Field.Width = 90;
            // 
            // Column_FieldName
            // 
            this.Column_FieldName.HeaderText = "属性名称";
            this.Column_FieldName.Name = "Column_FieldName";
            this.Column_FieldName.Width = 90;
            // 
            // Column_FieldType
            // 
            this.Column_FieldType.HeaderText = "类型";
            this.Column_FieldType.Name = "Column_FieldType";
            this.Column_FieldType.Width = 70;
            // 
            // Column_Info
            // 
            this.Column_Info.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Info.HeaderText = "选项";
            this.Column_Info.Name = "Column_Info";
            // 
            // Column_Length
            // 
            this.Column_Length.HeaderText = "长度";
            this.Column_Length.Name = "Column_Length";
            this.Column_Length.Width = 50;
            // 
            // alGroupBox1
            // 
            this.alGroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.alGroupBox1.Controls.Add(this.label1);
            this.alGroupBox1.Controls.Add(this.textBox_Field);
            this.alGroupBox1.Controls.Add(this.label2);
            this.alGroupBox1.Controls.Add(this.textBox_FieldName);
            this.alGroupBox1.Controls.Add(this.label3);
            this.alGroupBox1.Controls.Add(this.comboBox_FieldType);
            this.alGroupBox1.Controls.Add(this.label4);
            this.alGroupBox1.Controls.Add(this.textBox_Info);
            this.alGroupBox1.Controls.Add(this.label5);
            this.alGroupBox1.Controls.Add(this.textBox_Length);
            this.alGroupBox1.Controls.Add(this.button_Add);
            this.alGroupBox1.Controls.Add(this.button_Edit);
            this.alGroupBox1.Controls.Add(this.button_Delete);
            this.alGroupBox1.Controls.Add(this.button_Clear);
            this.alGroupBox1.Location = new Point(466, 40);
            this.alGroupBox1.Name = "alGroupBox1";
            this.alGroupBox1.Size = new Size(250, 250);
            this.alGroupBox1.TabStop = false;
            this.alGroupBox1.Text = "属性";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 28);
            this.label1.Name = "label1";
            this.label1.Text = "字 段 名";
            // 
            // textBox_Field
            // 
            this.textBox_Field.Location = new Point(75, 25);
            this.textBox_Field.Name = "textBox_Field";
            this.textBox_Field.Size = new Size(160, 21);
            this.textBox_Field.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(10, 58);
            this.label2.Name = "label2";
            this.label2.Text = "属性名称";
            // 
            // textBox_FieldName
            // 
            this.textBox_FieldName.Location = new Point(75, 55);
            this.textBox_FieldName.Name = "textBox_FieldName";
            this.textBox_FieldName.Size = new Size(160, 21);
            this.textBox_FieldName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(10, 88);
            this.label3.Name = "label3";
            this.label3.Text = "类    型";
            // 
            // comboBox_FieldType
            // 
            this.comboBox_FieldType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_FieldType.Items.AddRange(new object[] { "文本", "日期", "下拉选择" });
            this.comboBox_FieldType.Location = new Point(75, 85);
            this.comboBox_FieldType.Name = "comboBox_FieldType";
            this.comboBox_FieldType.Size = new Size(160, 20);
            this.comboBox_FieldType.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(10, 118);
            this.label4.Name = "label4";
            this.label4.Text = "选    项";
            // 
            // textBox_Info
            // 
            this.textBox_Info.Location = new Point(75, 115);
            this.textBox_Info.Name = "textBox_Info";
            this.textBox_Info.Size = new Size(160, 21);
            this.textBox_Info.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(10, 148);
            this.label5.Name = "label5";
            this.label5.Text = "长    度";
            // 
            // textBox_Length
            // 
            this.textBox_Length.Location = new Point(75, 145);
            this.textBox_Length.Name = "textBox_Length";
            this.textBox_Length.Size = new Size(160, 21);
            this.textBox_Length.TabIndex = 4;
            // 
            // button_Add
            // 
            this.button_Add.BackColor = Color.Transparent;
            this.button_Add.BaseColor = Color.Transparent;
            this.button_Add.Cursor = Cursors.Hand;
            this.button_Add.FlatStyle = FlatStyle.Flat;
            this.button_Add.Location = new Point(20, 180);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new Size(60, 26);
            this.button_Add.TabIndex = 5;
            this.button_Add.Text = "增  加";
            this.button_Add.UseVisualStyleBackColor = false;
            this.button_Add.Click += new EventHandler(this.button_Add_Click);
            // 
            // button_Edit
            // 
            this.button_Edit.BackColor = Color.Transparent;
            this.button_Edit.BaseColor = Color.Transparent;
            this.button_Edit.Cursor = Cursors.Hand;
            this.button_Edit.FlatStyle = FlatStyle.Flat;
            this.button_Edit.Location = new Point(95, 180);
            this.button_Edit.Name = "button_Edit";
            this.button_Edit.Size = new Size(60, 26);
            this.button_Edit.TabIndex = 6;
            this.button_Edit.Text = "修  改";
            this.button_Edit.UseVisualStyleBackColor = false;
            this.button_Edit.Click += new EventHandler(this.button_Edit_Click);
            // 
            // button_Delete
            // 
            this.button_Delete.BackColor = Color.Transparent;
            this.button_Delete.BaseColor = Color.Transparent;
            this.button_Delete.Cursor = Cursors.Hand;
            this.button_Delete.FlatStyle = FlatStyle.Flat;
            this.button_Delete.Location = new Point(170, 180);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new Size(60, 26);
            this.button_Delete.TabIndex = 7;
            this.button_Delete.Text = "删  除";
            this.button_Delete.UseVisualStyleBackColor = false;
            this.button_Delete.Click += new EventHandler(this.button_Delete_Click);
            // 
            // button_Clear
            // 
            this.button_Clear.BackColor = Color.Transparent;
            this.button_Clear.BaseColor = Color.Transparent;
            this.button_Clear.Cursor = Cursors.Hand;
            this.button_Clear.FlatStyle = FlatStyle.Flat;
            this.button_Clear.Location = new Point(95, 214);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new Size(60, 26);
            this.button_Clear.TabIndex = 8;
            this.button_Clear.Text = "新  建";
            this.button_Clear.UseVisualStyleBackColor = false;
            this.button_Clear.Click += new EventHandler(this.button_Clear_Click);
            // 
            // SetCustom
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(717, 400);
            this.Controls.Add(this.label_Type);
            this.Controls.Add(this.comboBox_Type);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.alGroupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetCustom";
            this.ShowInTaskbar = false;
            this.Text = "属性设置";
            this.Load += new EventHandler(this.SetCustom_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.alGroupBox1.ResumeLayout(false);
            this.alGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
