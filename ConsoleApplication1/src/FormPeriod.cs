/*
 * Lists other stock-in documents (type 0) or other stock-out documents and, below them, the goods
 * of a chosen document. It does this by overriding the list query, row mapping and line query of
 * FormPeriodBase, and the type goes to the base constructor.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 其它入库查询 / 其它出库查询：按日期和单号列出单据，下方显示选中单据的商品
    /// </summary>
    public class FormPeriod : FormPeriodBase
    {
        public FormPeriod(int type) : base(type)
        {
            InitializeComponent();
            // Set after InitializeComponent, which would otherwise overwrite the title with the
            // stock-in text.
            Text = type == 0 ? "其它入库查询" : "其它出库查询";
        }

        protected override DataTable GetList()
        {
            // Appends a code substring filter and ordering to the base Where clause. Quotes are
            // doubled so the text stays inside the pattern, and an empty box matches every code.
            return new GoodsPeriod().GetPeriodList(Where("") + string.Format(" and Code like '%{0}%' order by CreateTime", textBox_Code.Text.Replace("'", "''")));
        }

        protected override object[] Row(DataRow dr)
        {
            // Value order must match the six columns added to dataGridView1, the first being the
            // hidden ID.
            return new object[] { dr["ID"], dr["Code"], dr["TotalNumber"], dr["CreateTime"], dr["MasterName"], dr["Remark"] };
        }

        /// <summary>
        /// 单据商品
        /// </summary>
        protected override DataTable GetLines(DataGridViewRow row)
        {
            // Looks up lines by the selected row's Column_Code text.
            return new GoodsPeriod().GetGoodsPeriodItem(row.Cells["Column_Code"].Value.ToString());
        }

        protected override object[] LineRow(DataRow dr)
        {
            // Order matches the seven columns of dataGridView2.
            return new object[] { dr["GoodsCode"], dr["GoodsName"], dr["BrandName"], dr["ClassName"], dr["Unit"], dr["Capacity"], dr["Number"] };
        }

        #region Windows 窗体设计器生成的代码

        private Label label3;
        private TextBox textBox_Code;
        private DataGridViewTextBoxColumn Column_id;
        private DataGridViewTextBoxColumn Column_Code;
        private DataGridViewTextBoxColumn Column_Number;
        private DataGridViewTextBoxColumn Column_DateTime;
        private DataGridViewTextBoxColumn Column_Master;
        private DataGridViewTextBoxColumn Column_Remark;
        private DataGridViewTextBoxColumn Column_GoodsCode;
        private DataGridViewTextBoxColumn Column_GoodsName;
        private DataGridViewTextBoxColumn Column_Brand;
        private DataGridViewTextBoxColumn Column_Class;
        private DataGridViewTextBoxColumn Column_Unit;
        private DataGridViewTextBoxColumn Column_Capacity;
        private DataGridViewTextBoxColumn Column_GoodsNumber;

        private void InitializeComponent()
        {
            this.label3 = new Label();
            this.textBox_Code = new TextBox();
            this.Column_id = new DataGridViewTextBoxColumn();
            this.Column_Code = new DataGridViewTextBoxColumn();
            this.Column_Number = new DataGridViewTextBoxColumn();
            this.Column_DateTime = new DataGridViewTextBoxColumn();
            this.Column_Master = new DataGridViewTextBoxColumn();
            this.Column_Remark = new DataGridViewTextBoxColumn();
            this.Column_GoodsCode = new DataGridViewTextBoxColumn();
            this.Column_GoodsName = new DataGridViewTextBoxColumn();
            this.Column_Brand = new DataGridViewTextBoxColumn();
            this.Column_Class = new DataGridViewTextBoxColumn();
            this.Column_Unit = new DataGridViewTextBoxColumn();
            this.Column_Capacity = new DataGridViewTextBoxColumn();
            this.Column_GoodsNumber = new DataGridViewTextBoxColumn();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(538, 114);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "单据号码";
            // 
            // textBox_Code
            // 
            this.textBox_Code.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.textBox_Code.BackColor = SystemColors.ButtonHighlight;
            this.textBox_Code.Location = new Point(597, 110);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.Size = new Size(161, 21);
            this.textBox_Code.TabIndex = 7;
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_id,
                this.Column_Code,
                this.Column_Number,
                this.Column_DateTime,
                this.Column_Master,
                this.Column_Remark});
            // 
            // Column_id
            // 
            this.Column_id.HeaderText = "id";
            this.Column_id.Name = "Column_id";
            this.Column_id.Visible = false;
            // 
            // Column_Code
            // 
            this.Column_Code.HeaderText = "单据号码";
            this.Column_Code.Name = "Column_Code";
            this.Column_Code.Width = 140;
            // 
            // Column_Number
            // 
            this.Column_Number.HeaderText = "合计数量";
            this.Column_Number.Name = "Column_Number";
            // 
            // Column_DateTime
            // 
            this.Column_DateTime.HeaderText = "发生日期";
            this.Column_DateTime.Name = "Column_DateTime";
            this.Column_DateTime.Width = 140;
            // 
            // Column_Master
            // 
            this.Column_Master.HeaderText = "操作员名称";
            this.Column_Master.Name = "Column_Master";
            // 
            // Column_Remark
            // 
            this.Column_Remark.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Remark.HeaderText = "备  注";
            this.Column_Remark.Name = "Column_Remark";
            // 
            // dataGridView2
            // 
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_GoodsCode,
                this.Column_GoodsName,
                this.Column_Brand,
                this.Column_Class,
                this.Column_Unit,
                this.Column_Capacity,
                this.Column_GoodsNumber});
            // 
            // Column_GoodsCode
            // 
            this.Column_GoodsCode.HeaderText = "货  号";
            this.Column_GoodsCode.Name = "Column_GoodsCode";
            // 
            // Column_GoodsName
            // 
            this.Column_GoodsName.HeaderText = "名  称";
            this.Column_GoodsName.Name = "Column_GoodsName";
            // 
            // Column_Brand
            // 
            this.Column_Brand.HeaderText = "品  牌";
            this.Column_Brand.Name = "Column_Brand";
            // 
            // Column_Class
            // 
            this.Column_Class.HeaderText = "类  别";
            this.Column_Class.Name = "Column_Class";
            // 
            // Column_Unit
            // 
            this.Column_Unit.HeaderText = "单  位";
            this.Column_Unit.Name = "Column_Unit";
            this.Column_Unit.Width = 60;
            // 
            // Column_Capacity
            // 
            this.Column_Capacity.HeaderText = "规  格";
            this.Column_Capacity.Name = "Column_Capacity";
            // 
            // Column_GoodsNumber
            // 
            this.Column_GoodsNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column_GoodsNumber.HeaderText = "数  量";
            this.Column_GoodsNumber.Name = "Column_GoodsNumber";
            // 
            // FormPeriod
            // 
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_Code);
            this.Name = "FormPeriod";
            this.Text = "其它入库查询";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
