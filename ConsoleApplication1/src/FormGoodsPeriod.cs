/*
 * Shows, for a date period, each goods item with its total quantity in the upper grid and the
 * stock records of the selected item in the lower grid. The four overrides feed FormPeriodBase:
 * GetList and Row fill dataGridView1, and GetLines and LineRow fill dataGridView2. Each array Row
 * or LineRow returns must match the column order set in InitializeComponent.
 */
using System.Data;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 其它入库统计 / 其它出库统计：一段日期内每种商品的数量，下方显示选中商品的出入库记录
    /// </summary>
    public class FormGoodsPeriod : FormPeriodBase
    {
        public FormGoodsPeriod(int type) : base(type)
        {
            InitializeComponent();
            // Type 0 gives the inbound title and any other value gives the outbound title; this
            // runs after InitializeComponent so it replaces the designer Text.
            Text = type == 0 ? "其它入库统计" : "其它出库统计";
        }

        protected override DataTable GetList()
        {
            return new GoodsPeriod().GetPeriodGoodsList(Where("Period."));
        }

        protected override object[] Row(DataRow dr)
        {
            // Price only gets a ￥ prefix and no number format, so it shows as stored, for example
            // ￥12.5.
            return new object[] { dr["ID"], dr["Code"], dr["Name"], "￥" + dr["Price"], dr["TotalNumber"] };
        }

        /// <summary>
        /// 商品的出入库记录
        /// </summary>
        protected override DataTable GetLines(DataGridViewRow row)
        {
            // The hidden Column_id cell supplies the goods ID, and the same Where("Period.")
            // filter is added so the lines cover the same range as the upper list.
            return new GoodsPeriod().GetPerGoodsList(" Goods.ID=" + row.Cells["Column_id"].Value + " and " + Where("Period."));
        }

        protected override object[] LineRow(DataRow dr)
        {
            return new object[] { dr["Code"], dr["CreateTime"], dr["MasterName"], dr["Number"] };
        }

        #region Windows 窗体设计器生成的代码

        private DataGridViewTextBoxColumn Column_id;
        private DataGridViewTextBoxColumn Column_Code;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Price;
        private DataGridViewTextBoxColumn Column_Total;
        private DataGridViewTextBoxColumn Column_OrderCode;
        private DataGridViewTextBoxColumn Column_DateTime;
        private DataGridViewTextBoxColumn Column_Master;
        private DataGridViewTextBoxColumn Column_Number;

        private void InitializeComponent()
        {
            this.Column_id = new DataGridViewTextBoxColumn();
            this.Column_Code = new DataGridViewTextBoxColumn();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_Price = new DataGridViewTextBoxColumn();
            this.Column_Total = new DataGridViewTextBoxColumn();
            this.Column_OrderCode = new DataGridViewTextBoxColumn();
            this.Column_DateTime = new DataGridViewTextBoxColumn();
            this.Column_Master = new DataGridViewTextBoxColumn();
            this.Column_Number = new DataGridViewTextBoxColumn();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_id,
                this.Column_Code,
                this.Column_Name,
                this.Column_Price,
                this.Column_Total});
            // 
            // Column_id
            // 
            this.Column_id.HeaderText = "id";
            this.Column_id.Name = "Column_id";
            this.Column_id.Visible = false;
            // 
            // Column_Code
            // 
            this.Column_Code.HeaderText = "商品编号";
            this.Column_Code.Name = "Column_Code";
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "商品名称";
            this.Column_Name.Name = "Column_Name";
            // 
            // Column_Price
            // 
            this.Column_Price.HeaderText = "商品单价";
            this.Column_Price.Name = "Column_Price";
            // 
            // Column_Total
            // 
            this.Column_Total.HeaderText = "合计数量";
            this.Column_Total.Name = "Column_Total";
            this.Column_Total.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // 
            // dataGridView2
            // 
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_OrderCode,
                this.Column_DateTime,
                this.Column_Master,
                this.Column_Number});
            // 
            // Column_OrderCode
            // 
            this.Column_OrderCode.HeaderText = "单据号码";
            this.Column_OrderCode.Name = "Column_OrderCode";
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
            // Column_Number
            // 
            this.Column_Number.HeaderText = "数  量";
            this.Column_Number.Name = "Column_Number";
            this.Column_Number.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // 
            // FormGoodsPeriod
            // 
            this.Name = "FormGoodsPeriod";
            this.Text = "其它入库统计";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
