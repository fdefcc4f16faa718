/*
 * Lists payment vouchers for a date range and an optional unit, and shows the documents each
 * voucher settled. On load the form sets its defaults, fills the unit box through BindUnit and
 * runs DataSeek. The query button reruns DataSeek, and a click on a voucher row calls GetDetail to
 * fill the lower grid. BindUnit, GetList and GetDetail are virtual, and UnitField and
 * DetailMoneyField are protected, so a subclass can swap the data source and column names while
 * DataSeek and the click handler stay the same. The unit type box decides both which list BindUnit
 * loads and the UnitType filter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AlSkin.AlControl;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 付款流水查询：按日期和供货商/往来单位列出付款单，单击一行显示其结算的单据。
    /// FormReportReceivables 换成收款单和客户。
    /// </summary>
    public class FormReportPay : BaseNormalForm
    {
        public FormReportPay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Running sum of the Money column for the rows in the upper grid, reset to zero at the
        /// start of each DataSeek.
        /// </summary>
        decimal TotalMoney;
        /// <summary>
        /// 单位名称列、本次结算金额列
        /// </summary>
        protected string UnitField = "SupplyName", DetailMoneyField = "PayDetailMoney";

        private void FormReportPay_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
            alLuckToolStrip1.BackColor = Program.BackColor;
            dateTimePicker1.Value = DateTime.Now.AddDays(-30);
            comboBox_Type.SelectedIndex = 0;
            BindUnit();
            // Subscribed only after SelectedIndex is set and BindUnit has run, so setting the
            // index does not trigger a second bind.
            comboBox_Type.SelectedIndexChanged += new EventHandler(comboBox_Type_SelectedIndexChanged);
            DataSeek();
        }

        protected virtual void BindUnit()
        {
            if (comboBox_Type.SelectedIndex == 0)
                new Supply().ComboSupply(comboBox_Supply, true);
            else
                new BetUnit().ComboBetUnit(comboBox_Supply, true);
        }

        void DataSeek()
        {
            dataGridView1.Rows.Clear();
            dataGridView2.Rows.Clear();
            TotalMoney = 0;
            string unit = null;
            // A missing, empty or "0" selected value leaves unit null, which GetList treats as all
            // units.
            if (comboBox_Supply.SelectedValue != null && comboBox_Supply.SelectedValue.ToString() != "" && comboBox_Supply.SelectedValue.ToString() != "0")
                unit = comboBox_Supply.SelectedValue.ToString();
            // The start date is taken as a whole day. The end bound is the day after the end
            // picker and is exclusive, so records late on the end day still match: an end on the
            // 10th gives CreateTime before the 11th.
            DataTable dt = GetList(dateTimePicker1.Value.ToString("yyyy-MM-dd"), dateTimePicker2.Value.Date.AddDays(1).ToString("yyyy-MM-dd"), unit);
            foreach (DataRow dr in dt.Rows)
            {
                dataGridView1.Rows.Add(dr["Code"], dr[UnitField], "￥" + dr["Money"], dr["CreateTime"], dr["MasterName"]);
                // Money is parsed from its text form, so an empty or non-numeric value throws.
                // Rows of 100 and 50.5 give 总计金额：150.5元.
                TotalMoney += decimal.Parse(dr["Money"].ToString());
            }
            label_TotalMoney.Text = "总计金额：" + TotalMoney + "元";
        }

        /// <summary>
        /// 日期段内(某单位)的单据；unit 为空即全部单位
        /// </summary>
        protected virtual DataTable GetList(string from, string to, string unit)
        {
            // UnitType is the type box index, 0 for 供货商 and 1 for 往来单位, matching the order of its
            // items.
            string where = string.Format("Pay.CreateTime>=#{0}# and Pay.CreateTime<#{1}# and Pay.UnitType={2}", from, to, comboBox_Type.SelectedIndex);
            if (unit != null)
                where += " and Pay.SupplyID=" + unit;
            return new Pay().GetPayList(where, comboBox_Type.SelectedIndex);
        }

        /// <summary>
        /// 单据结算的单据
        /// </summary>
        protected virtual DataTable GetDetail(string code)
        {
            return new Pay().GetPayDetailList("PayDetail.PayCode='" + SQLTJ.Esc(code) + "'");
        }

        private void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            DataSeek();
        }

        //付款单结算的单据
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView2.Rows.Clear();
            if (dataGridView1.CurrentRow == null)
                return;
            // Reads the code by column name, so Column_Code must keep its Name in subclasses.
            DataTable dt = GetDetail(dataGridView1.CurrentRow.Cells["Column_Code"].Value.ToString());
            foreach (DataRow dr in dt.Rows)
                dataGridView2.Rows.Add(dr["Code"], dr["TotalNumber"], "￥" + dr["TotalMoney"], "￥" + dr[DetailMoneyField], dr["CreateTime"]);
        }

        private void comboBox_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindUnit();
        }

        #region 初始化
        private System.ComponentModel.IContainer components = null;
        private AlLuckToolStrip alLuckToolStrip1;
        private ToolStripButton toolStripButton_Add;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Protected so FormReportReceivables can relabel, move or remove these controls and
        /// columns.
        /// </summary>
        protected Label label3;
        protected Label label4;
        private Label label_TotalMoney;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        protected ComboBox comboBox_Type;
        protected ComboBox comboBox_Supply;
        private myDataGrid dataGridView1;
        private myDataGrid dataGridView2;
        protected DataGridViewTextBoxColumn Column_Code;
        protected DataGridViewTextBoxColumn Column_Supply;
        protected DataGridViewTextBoxColumn Column_Money;
        protected DataGridViewTextBoxColumn Column_DateTime;
        private DataGridViewTextBoxColumn Column_Master;
        private DataGridViewTextBoxColumn Column_OrderCode;
        private DataGridViewTextBoxColumn Column_TotalNumber;
        private DataGridViewTextBoxColumn Column_TotalMoney;
        protected DataGridViewTextBoxColumn Column_PayMoney;
        protected DataGridViewTextBoxColumn Column_OrderTime;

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
            this.alLuckToolStrip1 = new AlLuckToolStrip();
            this.toolStripButton_Add = new ToolStripButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label_TotalMoney = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.comboBox_Type = new ComboBox();
            this.comboBox_Supply = new ComboBox();
            this.dataGridView1 = new myDataGrid();
            this.dataGridView2 = new myDataGrid();
            this.Column_Code = new DataGridViewTextBoxColumn();
            this.Column_Supply = new DataGridViewTextBoxColumn();
            this.Column_Money = new DataGridViewTextBoxColumn();
            this.Column_DateTime = new DataGridViewTextBoxColumn();
            this.Column_Master = new DataGridViewTextBoxColumn();
            this.Column_OrderCode = new DataGridViewTextBoxColumn();
            this.Column_TotalNumber = new DataGridViewTextBoxColumn();
            this.Column_TotalMoney = new DataGridViewTextBoxColumn();
            this.Column_PayMoney = new DataGridViewTextBoxColumn();
            this.Column_OrderTime = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.alLuckToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // alLuckToolStrip1
            // 
            this.alLuckToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.alLuckToolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton_Add });
            this.alLuckToolStrip1.Location = new Point(0, 0);
            this.alLuckToolStrip1.Name = "alLuckToolStrip1";
            this.alLuckToolStrip1.RenderMode = ToolStripRenderMode.System;
            this.alLuckToolStrip1.Size = new Size(764, 32);
            this.toolStripButton_Add.Name = "toolStripButton_Add";
            this.toolStripButton_Add.Text = "查询单据";
            this.toolStripButton_Add.Click += new EventHandler(this.toolStripButton_Add_Click);
            // 
            // label1 / dateTimePicker1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(7, 46);
            this.label1.Text = "开始日期";
            this.dateTimePicker1.Location = new Point(66, 42);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(109, 21);
            // 
            // label2 / dateTimePicker2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(7, 73);
            this.label2.Text = "结束日期";
            this.dateTimePicker2.Location = new Point(66, 69);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(109, 21);
            // 
            // label3 / comboBox_Type
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(200, 46);
            this.label3.Text = "单位类型";
            this.comboBox_Type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Type.Items.AddRange(new object[] { "供货商", "往来单位" });
            this.comboBox_Type.Location = new Point(259, 42);
            this.comboBox_Type.Name = "comboBox_Type";
            this.comboBox_Type.Size = new Size(114, 20);
            // 
            // label4 / comboBox_Supply
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(200, 73);
            this.label4.Text = "单位名称";
            this.comboBox_Supply.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Supply.Location = new Point(259, 69);
            this.comboBox_Supply.Name = "comboBox_Supply";
            this.comboBox_Supply.Size = new Size(114, 20);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = SystemColors.ButtonHighlight;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column_Code, this.Column_Supply, this.Column_Money, this.Column_DateTime, this.Column_Master });
            this.dataGridView1.Location = new Point(1, 98);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(764, 200);
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.Column_Code.HeaderText = "付款单号";
            this.Column_Code.Name = "Column_Code";
            this.Column_Supply.HeaderText = "单位名称";
            this.Column_Supply.Name = "Column_Supply";
            this.Column_Money.HeaderText = "付款金额";
            this.Column_Money.Name = "Column_Money";
            this.Column_DateTime.HeaderText = "付款时间";
            this.Column_DateTime.Name = "Column_DateTime";
            this.Column_Master.HeaderText = "操作员名称";
            this.Column_Master.Name = "Column_Master";
            // 
            // label_TotalMoney
            // 
            this.label_TotalMoney.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label_TotalMoney.AutoSize = true;
            this.label_TotalMoney.BackColor = Color.Transparent;
            this.label_TotalMoney.Location = new Point(600, 303);
            this.label_TotalMoney.Name = "label_TotalMoney";
            this.label_TotalMoney.Text = "总计金额：";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.BackgroundColor = SystemColors.ButtonHighlight;
            this.dataGridView2.BorderStyle = BorderStyle.None;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] { this.Column_OrderCode, this.Column_TotalNumber, this.Column_TotalMoney, this.Column_PayMoney, this.Column_OrderTime });
            this.dataGridView2.Location = new Point(1, 322);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new Size(764, 150);
            this.Column_OrderCode.HeaderText = "单据号码";
            this.Column_OrderCode.Name = "Column_OrderCode";
            this.Column_TotalNumber.HeaderText = "合计数量";
            this.Column_TotalNumber.Name = "Column_TotalNumber";
            this.Column_TotalMoney.HeaderText = "合计金额";
            this.Column_TotalMoney.Name = "Column_TotalMoney";
            this.Column_PayMoney.HeaderText = "本次付款";
            this.Column_PayMoney.Name = "Column_PayMoney";
            this.Column_OrderTime.HeaderText = "进货时间";
            this.Column_OrderTime.Name = "Column_OrderTime";
            // 
            // FormReportPay
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Teal;
            this.ClientSize = new Size(763, 472);
            this.Controls.Add(this.alLuckToolStrip1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox_Type);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBox_Supply);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label_TotalMoney);
            this.Controls.Add(this.dataGridView2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReportPay";
            this.ShowInTaskbar = false;
            this.Text = "付款流水查询";
            this.Load += new EventHandler(this.FormReportPay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.alLuckToolStrip1.ResumeLayout(false);
            this.alLuckToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
