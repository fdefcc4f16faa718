/*
 * Edits a list of extra expense entries in a dialog and hands the result back through
 * listtalon_click. The constructor copies the caller's list, so additions and deletions reach the
 * caller only if 确定 is pressed, and 关闭 discards them. Every change goes through Bind, which
 * rebuilds the grid from _list in order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlSkin.AlControl;
using AlSkin.AlForm;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 附加单据(新单据)：费用名称、往来单位、金额、已付，确定时以 listtalon_click 回传
    /// </summary>
    public class FormSpin_RK_Extra : AlBaseForm
    {
        public event TalonListHandler listtalon_click;
        List<TalonInfo> _list;
        /// <summary>
        /// Stamped into each entry added here as its first TalonInfo argument.
        /// </summary>
        string _code;

        public FormSpin_RK_Extra(List<TalonInfo> list, string code)
        {
            InitializeComponent();
            _list = new List<TalonInfo>(list);
            _code = code;
        }

        private void FormSpin_RK_Extra_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
            new BetUnit().ComboBetUnit(comboBox_BetUnit, false);
            Bind();
        }

        void Bind()
        {
            dataGridView1.Rows.Clear();
            // Grid rows are rebuilt in list order, so a row index equals its list index, which
            // button_Del_Click relies on. Amounts show with two decimals, so 12.5 appears as
            // ￥12.50.
            foreach (TalonInfo t in _list)
                dataGridView1.Rows.Add(t.Name, t.BetUnitName, t.Money.ToString("￥0.00"), t.Pay.ToString("￥0.00"));
        }

        //添加
        private void button_Add_Click(object sender, EventArgs e)
        {
            if (textBox_Name.Text.Trim() == "")
            {
                MessageBox.Show("请填写费用名称！");
                return;
            }
            if (comboBox_BetUnit.SelectedValue == null)
            {
                MessageBox.Show("请选择往来单位！");
                return;
            }
            // int.Parse and decimal.Parse throw if the unit value or either amount box does not
            // hold a number.
            _list.Add(new TalonInfo(_code, textBox_Name.Text.Trim(), comboBox_BetUnit.Text, int.Parse(comboBox_BetUnit.SelectedValue.ToString()),
                decimal.Parse(myNumberTextBox_Money.Text), decimal.Parse(myNumberTextBox_Pay.Text)));
            textBox_Name.Text = "";
            // Reset to "0" rather than left empty, so the next add still parses.
            myNumberTextBox_Money.Text = "0";
            myNumberTextBox_Pay.Text = "0";
            Bind();
        }

        //删除选中
        private void button_Del_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
                return;
            _list.RemoveAt(dataGridView1.CurrentRow.Index);
            Bind();
        }

        //确定
        private void button_OK_Click(object sender, EventArgs e)
        {
            // Raised only when a handler is attached. The handler receives the form's own working
            // list, not the caller's original.
            if (listtalon_click != null)
                listtalon_click(_list);
            Close();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region 初始化
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox textBox_Name;
        private ComboBox comboBox_BetUnit;
        private MyNumberTextBox myNumberTextBox_Money;
        private MyNumberTextBox myNumberTextBox_Pay;
        private AlButton button_Add;
        private AlButton button_Del;
        private AlButton button_OK;
        private AlButton button_Close;
        private myDataGrid dataGridView1;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_BetUnit;
        private DataGridViewTextBoxColumn Column_Money;
        private DataGridViewTextBoxColumn Column_Pay;

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.textBox_Name = new TextBox();
            this.comboBox_BetUnit = new ComboBox();
            this.myNumberTextBox_Money = new MyNumberTextBox();
            this.myNumberTextBox_Pay = new MyNumberTextBox();
            this.button_Add = new AlButton();
            this.button_Del = new AlButton();
            this.button_OK = new AlButton();
            this.button_Close = new AlButton();
            this.dataGridView1 = new myDataGrid();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_BetUnit = new DataGridViewTextBoxColumn();
            this.Column_Money = new DataGridViewTextBoxColumn();
            this.Column_Pay = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Text = "费用名称：";
            this.textBox_Name.Location = new System.Drawing.Point(80, 12);
            this.textBox_Name.Size = new System.Drawing.Size(120, 21);
            this.textBox_Name.MaxLength = 50;
            this.textBox_Name.Name = "textBox_Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(214, 16);
            this.label2.Text = "往来单位：";
            this.comboBox_BetUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_BetUnit.Location = new System.Drawing.Point(282, 12);
            this.comboBox_BetUnit.Size = new System.Drawing.Size(120, 20);
            this.comboBox_BetUnit.Name = "comboBox_BetUnit";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(12, 46);
            this.label3.Text = "金    额：";
            this.myNumberTextBox_Money.Location = new System.Drawing.Point(80, 42);
            this.myNumberTextBox_Money.Size = new System.Drawing.Size(120, 21);
            this.myNumberTextBox_Money.Name = "myNumberTextBox_Money";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(214, 46);
            this.label4.Text = "已付金额：";
            this.myNumberTextBox_Pay.Location = new System.Drawing.Point(282, 42);
            this.myNumberTextBox_Pay.Size = new System.Drawing.Size(120, 21);
            this.myNumberTextBox_Pay.Name = "myNumberTextBox_Pay";
            // 
            // button_Add
            // 
            this.button_Add.BaseColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.button_Add.Cursor = Cursors.Hand;
            this.button_Add.Location = new System.Drawing.Point(416, 11);
            this.button_Add.Size = new System.Drawing.Size(73, 24);
            this.button_Add.Text = "添  加";
            this.button_Add.Click += new EventHandler(this.button_Add_Click);
            // 
            // button_Del
            // 
            this.button_Del.BaseColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.button_Del.Cursor = Cursors.Hand;
            this.button_Del.Location = new System.Drawing.Point(416, 41);
            this.button_Del.Size = new System.Drawing.Size(73, 24);
            this.button_Del.Text = "删除选中";
            this.button_Del.Click += new EventHandler(this.button_Del_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column_Name, this.Column_BetUnit, this.Column_Money, this.Column_Pay });
            this.dataGridView1.Location = new System.Drawing.Point(12, 74);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(477, 180);
            this.Column_Name.HeaderText = "费用名称";
            this.Column_Name.Name = "Column_Name";
            this.Column_BetUnit.HeaderText = "往来单位";
            this.Column_BetUnit.Name = "Column_BetUnit";
            this.Column_Money.HeaderText = "金额";
            this.Column_Money.Name = "Column_Money";
            this.Column_Pay.HeaderText = "已付金额";
            this.Column_Pay.Name = "Column_Pay";
            // 
            // button_OK
            // 
            this.button_OK.BaseColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.button_OK.Cursor = Cursors.Hand;
            this.button_OK.Location = new System.Drawing.Point(337, 264);
            this.button_OK.Size = new System.Drawing.Size(73, 24);
            this.button_OK.Text = "确  定";
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // 
            // button_Close
            // 
            this.button_Close.BaseColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.button_Close.Cursor = Cursors.Hand;
            this.button_Close.Location = new System.Drawing.Point(416, 264);
            this.button_Close.Size = new System.Drawing.Size(73, 24);
            this.button_Close.Text = "关  闭";
            this.button_Close.Click += new EventHandler(this.button_Close_Click);
            // 
            // FormSpin_RK_Extra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 300);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox_BetUnit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.myNumberTextBox_Money);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.myNumberTextBox_Pay);
            this.Controls.Add(this.button_Add);
            this.Controls.Add(this.button_Del);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSpin_RK_Extra";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "附加单据";
            this.Load += new EventHandler(this.FormSpin_RK_Extra_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
