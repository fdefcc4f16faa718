/*
 * Totals quantity and money per goods item over one document type and date range in the upper
 * grid, and lists the matching document lines of a clicked item in the lower grid. SellWhere
 * builds the type and date filter from LogTable. DataSeek passes that filter to GroupList and sums
 * the rows into the footer labels. The cell click reuses it inside a subquery to limit LineList to
 * documents in the same range. GroupList, LineList and the table and price-column fields are the
 * points a subclass changes.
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
    /// 商品销售统计(0) / 商品退货统计(1)：按商品合计数量和金额，单击一行显示其明细。
    /// FormReportGoodsPur 换成进货单据表。
    /// </summary>
    public class FormReportGoodsSell : BaseNormalForm
    {
        int _type;
        /// <summary>
        /// 单据表、明细表、明细的单价列
        /// </summary>
        protected string LogTable = "SellLog", LineTable = "GoodsSell", PriceField = "Price";
        /// <summary>
        /// Footer sums, recomputed from zero on every search.
        /// </summary>
        int TotalNumber;
        decimal TotalMoney;

        public FormReportGoodsSell(int type)
        {
            InitializeComponent();
            _type = type;
            // A subclass may overwrite Text after this constructor. The caption picks up the final
            // value because it is read at Load.
            Text = type == 0 ? "商品销售统计" : "商品退货统计";
        }

        private void FormReportGoodsSell_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
            alLuckToolStrip1.BackColor = Program.BackColor;
            label_Caption.Text = SystemArguments.Company + Text;
            dateTimePicker1.Value = DateTime.Now.AddDays(-30);
            DataSeek();
        }

        /// <summary>
        /// 单据类型与日期条件
        /// </summary>
        string SellWhere()
        {
            // The table name is prefixed with a dot to every column. The end bound is midnight
            // after the end date, compared strictly, so the whole end day is included. With the
            // defaults and type 0 this reads "SellLog.Type=0 and SellLog.CreateTime>=#…# and
            // SellLog.CreateTime<#…#".
            return string.Format("{0}.Type={1} and {0}.CreateTime>=#{2}# and {0}.CreateTime<#{3}#", LogTable, _type,
                dateTimePicker1.Value.ToString("yyyy-MM-dd"), dateTimePicker2.Value.Date.AddDays(1).ToString("yyyy-MM-dd"));
        }

        protected virtual DataTable GroupList(string where)
        {
            return new GoodsSell().GetGroupList(where);
        }

        protected virtual DataTable LineList(string where)
        {
            return new GoodsSell().GetGoodsSellList(where);
        }

        void DataSeek()
        {
            dataGridView1.Rows.Clear();
            dataGridView2.Rows.Clear();
            TotalNumber = 0;
            TotalMoney = 0;
            DataTable dt = GroupList(SellWhere());
            foreach (DataRow dr in dt.Rows)
            {
                // Cell order follows the grid columns: hidden id, code, name, quantity, money.
                // Money is shown with a "￥" prefix, so the raw value is kept only in the sum.
                dataGridView1.Rows.Add(dr["GoodsID"], dr["GoodsCode"], dr["GoodsName"], dr["TotalNumber"], "￥" + dr["TotalMoney"]);
                // An empty or non-numeric TotalNumber or TotalMoney throws a FormatException in
                // Parse and stops the fill part way.
                TotalNumber += int.Parse(dr["TotalNumber"].ToString());
                TotalMoney += decimal.Parse(dr["TotalMoney"].ToString());
            }
            label_TotalNumber.Text = "总计数量：" + TotalNumber;
            label_TotalMoney.Text = "总计金额：" + TotalMoney + "元";
        }

        private void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            DataSeek();
        }

        //该商品的销售(退货)明细
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView2.Rows.Clear();
            if (dataGridView1.CurrentRow == null)
                return;
            // The selected item's hidden id and the current filter are concatenated into the
            // condition. For id 5 with the defaults it reads "GoodsSell.GoodsID=5 and
            // GoodsSell.Code in (select Code from SellLog where SellLog.Type=0 and …)". Lines
            // therefore come only from documents of the same type and date range as the totals
            // above.
            DataTable dt = LineList(LineTable + ".GoodsID=" + dataGridView1.CurrentRow.Cells["Column_id"].Value
                + " and " + LineTable + ".Code in (select Code from " + LogTable + " where " + SellWhere() + ")");
            foreach (DataRow dr in dt.Rows)
                dataGridView2.Rows.Add(dr["Code"], dr["GoodsCode"], dr["GoodsName"], "￥" + dr[PriceField], dr["Number"], "￥" + dr["Money"]);
        }

        #region 初始化
        private System.ComponentModel.IContainer components = null;
        private AlLuckToolStrip alLuckToolStrip1;
        private ToolStripButton toolStripButton_Add;
        private Label label_Caption;
        private Label label1;
        private Label label2;
        private Label label_TotalNumber;
        private Label label_TotalMoney;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private myDataGrid dataGridView1;
        private myDataGrid dataGridView2;
        private DataGridViewTextBoxColumn Column_id;
        private DataGridViewTextBoxColumn Column_GoodsCode;
        private DataGridViewTextBoxColumn Column_GoodsName;
        private DataGridViewTextBoxColumn Column_Number;
        private DataGridViewTextBoxColumn Column_Money;
        private DataGridViewTextBoxColumn Column_Code;
        private DataGridViewTextBoxColumn Column_LineCode;
        private DataGridViewTextBoxColumn Column_LineName;
        /// <summary>
        /// Protected so a subclass can rename this header, as the purchase form does with "进价".
        /// </summary>
        protected DataGridViewTextBoxColumn Column_Price;
        private DataGridViewTextBoxColumn Column_LineNumber;
        private DataGridViewTextBoxColumn Column_LineMoney;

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
            this.label_Caption = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label_TotalNumber = new Label();
            this.label_TotalMoney = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.dataGridView1 = new myDataGrid();
            this.dataGridView2 = new myDataGrid();
            this.Column_id = new DataGridViewTextBoxColumn();
            this.Column_GoodsCode = new DataGridViewTextBoxColumn();
            this.Column_GoodsName = new DataGridViewTextBoxColumn();
            this.Column_Number = new DataGridViewTextBoxColumn();
            this.Column_Money = new DataGridViewTextBoxColumn();
            this.Column_Code = new DataGridViewTextBoxColumn();
            this.Column_LineCode = new DataGridViewTextBoxColumn();
            this.Column_LineName = new DataGridViewTextBoxColumn();
            this.Column_Price = new DataGridViewTextBoxColumn();
            this.Column_LineNumber = new DataGridViewTextBoxColumn();
            this.Column_LineMoney = new DataGridViewTextBoxColumn();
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
            this.toolStripButton_Add.Text = "查询统计";
            this.toolStripButton_Add.Click += new EventHandler(this.toolStripButton_Add_Click);
            // 
            // label_Caption
            // 
            this.label_Caption.AutoSize = true;
            this.label_Caption.BackColor = Color.Transparent;
            this.label_Caption.Font = new Font("微软雅黑", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label_Caption.Location = new Point(300, 40);
            this.label_Caption.Name = "label_Caption";
            // 
            // label1 / dateTimePicker1 / label2 / dateTimePicker2
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(7, 80);
            this.label1.Text = "开始日期";
            this.dateTimePicker1.Location = new Point(66, 76);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(109, 21);
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(200, 80);
            this.label2.Text = "结束日期";
            this.dateTimePicker2.Location = new Point(259, 76);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(109, 21);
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
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column_id, this.Column_GoodsCode, this.Column_GoodsName, this.Column_Number, this.Column_Money });
            this.dataGridView1.Location = new Point(1, 104);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(764, 200);
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.Column_id.HeaderText = "id";
            this.Column_id.Name = "Column_id";
            this.Column_id.Visible = false;
            this.Column_GoodsCode.HeaderText = "商品编号";
            this.Column_GoodsCode.Name = "Column_GoodsCode";
            this.Column_GoodsName.HeaderText = "商品名称";
            this.Column_GoodsName.Name = "Column_GoodsName";
            this.Column_Number.HeaderText = "合计数量";
            this.Column_Number.Name = "Column_Number";
            this.Column_Money.HeaderText = "合计金额";
            this.Column_Money.Name = "Column_Money";
            // 
            // label_TotalNumber / label_TotalMoney
            // 
            this.label_TotalNumber.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label_TotalNumber.AutoSize = true;
            this.label_TotalNumber.BackColor = Color.Transparent;
            this.label_TotalNumber.Location = new Point(480, 309);
            this.label_TotalNumber.Name = "label_TotalNumber";
            this.label_TotalNumber.Text = "总计数量：";
            this.label_TotalMoney.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label_TotalMoney.AutoSize = true;
            this.label_TotalMoney.BackColor = Color.Transparent;
            this.label_TotalMoney.Location = new Point(600, 309);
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
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] { this.Column_Code, this.Column_LineCode, this.Column_LineName, this.Column_Price, this.Column_LineNumber, this.Column_LineMoney });
            this.dataGridView2.Location = new Point(1, 328);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new Size(764, 150);
            this.Column_Code.HeaderText = "单据号码";
            this.Column_Code.Name = "Column_Code";
            this.Column_LineCode.HeaderText = "商品编号";
            this.Column_LineCode.Name = "Column_LineCode";
            this.Column_LineName.HeaderText = "商品名称";
            this.Column_LineName.Name = "Column_LineName";
            this.Column_Price.HeaderText = "单价";
            this.Column_Price.Name = "Column_Price";
            this.Column_LineNumber.HeaderText = "数量";
            this.Column_LineNumber.Name = "Column_LineNumber";
            this.Column_LineMoney.HeaderText = "金额";
            this.Column_LineMoney.Name = "Column_LineMoney";
            // 
            // FormReportGoodsSell
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Teal;
            this.ClientSize = new Size(763, 478);
            this.Controls.Add(this.alLuckToolStrip1);
            this.Controls.Add(this.label_Caption);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label_TotalNumber);
            this.Controls.Add(this.label_TotalMoney);
            this.Controls.Add(this.dataGridView2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReportGoodsSell";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.FormReportGoodsSell_Load);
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
