/*
 * Query form for purchase-receipt (type 0) or purchase-return (other type) documents. Shown sets
 * the start date, fills the supplier list and runs DataSeek, which rebuilds the grid and the
 * running totals on each search. Export and print preview read those totals and the header built
 * from the filter fields. Double-click, export and print each check a permission code chosen by
 * _type before acting.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using AlSkin.AlControl;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 采购入库查询(0) / 采购退货查询(1)：按日期、单号、供货商列出单据，双击查看单据
    /// </summary>
    public class FormDan_CX : BaseNormalForm
    {
        /// <summary>
        /// Only 0 gives the receipt wording; any other value gives the return wording.
        /// </summary>
        public FormDan_CX(int type)
        {
            InitializeComponent();
            _type = type;
            Text = type == 0 ? "采购入库查询" : "采购退货查询";
        }
        /// <summary>
        /// Recomputed by every DataSeek and then used by the export footer.
        /// </summary>
        decimal TotalMoney;
        int TotalNumber;
        int _type;
        /// <summary>
        /// Starts with no print document; print preview replaces it so PrintDocument1_PrintPage can
        /// update its PageCount.
        /// </summary>
        FormPrint print = new FormPrint(null);

        private void FormDan_CX_Load(object sender, EventArgs e)
        {
            label_Caption.Text = SystemArguments.Company + (_type == 0 ? "采购入库单据" : "采购退货单据");
            Column_DateTime.HeaderText = _type == 0 ? "进货时间" : "退货时间";
            this.Icon = Program.LogoIco;
            BackColor = Program.BackColor;
            alLuckToolStrip1.BackColor = Program.BackColor;
        }

        private void FormDan_CX_Shown(object sender, EventArgs e)
        {
            // The search opens on the last 30 days; the end picker keeps its default value.
            dateTimePicker1.Value = DateTime.Now.AddDays(-30);
            new Supply().ComboSupply(comboBox_Supply, true);
            DataSeek();
        }

        void DataSeek()
        {
            // The grid and totals are reset first, so repeated searches don't add to earlier
            // results.
            dataGridView1.Rows.Clear();
            TotalMoney = 0;
            TotalNumber = 0;
            // The start bound drops the time of day, and the end bound is midnight after the end
            // day with a strict <, so the whole end day is included. The code text is escaped and
            // wrapped in % for a substring match.
            string where = string.Format("Deposit.Type={0} and Deposit.CreateTime>=#{1}# and Deposit.CreateTime<#{2}# and Deposit.Code like '%{3}%'", _type,
                dateTimePicker1.Value.ToString("yyyy-MM-dd"), dateTimePicker2.Value.Date.AddDays(1).ToString("yyyy-MM-dd"), SQLTJ.Esc(textBox_Code.Text));
            // The supplier filter is added only for a real selection; null, empty or "0" searches
            // all suppliers.
            if (comboBox_Supply.SelectedValue != null && comboBox_Supply.SelectedValue.ToString() != "" && comboBox_Supply.SelectedValue.ToString() != "0")
                where += " and Deposit.SupplyID=" + comboBox_Supply.SelectedValue;
            DataTable dt = new GoodsDeposit().GetDepositList(where);
            foreach (DataRow dr in dt.Rows)
            {
                dataGridView1.Rows.Add(dr["ID"], dr["Code"], dr["TotalNumber"], "￥" + dr["TotalMoney"], "￥" + dr["PayMoney"], dr["SupplyName"],
                    dr["CreateTime"], dr["MasterName"]);
                // Totals are parsed from each row's text, so every row must hold numeric
                // TotalNumber and TotalMoney values.
                TotalNumber += int.Parse(dr["TotalNumber"].ToString());
                TotalMoney += decimal.Parse(dr["TotalMoney"].ToString());
            }
            label_TotalMoney.Text = "总计金额：" + TotalMoney + "元";
            label_TotalNumber.Text = "总计数量：" + TotalNumber;
        }

        private void alButton1_Click(object sender, EventArgs e)
        {
            DataSeek();
        }

        //单据详情
        void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
                return;
            // Receipts and returns use different permission codes for viewing details.
            if (!Program.HasAuthority(_type == 0 ? "p7_3_2" : "p7_4_2"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            // The detail form is found by the row's document code, not its hidden id.
            FormSpin_RK frm = new FormSpin_RK(dataGridView1.CurrentRow.Cells["Column_Code"].Value.ToString());
            frm.ShowDialog();
        }

        private void FormDan_CX_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the caption horizontally centred when the form is resized.
            label_Caption.Left = (this.Width - label_Caption.Width) / 2;
        }

        //导出
        private void alButton2_Click(object sender, EventArgs e)
        {
            if (!Program.HasAuthority(_type == 0 ? "p7_3_1" : "p7_4_1"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            ExportPrint export = new ExportPrint(label_Caption.Text, Header());
            // Indexes 1 to 7 export every column except the hidden id at 0.
            int[] j = new int[] { 1, 2, 3, 4, 5, 6, 7 };
            export.Export(label_Caption.Text, dataGridView1, j, "数量合计：" + TotalNumber + "      金额合计：" + TotalMoney);
        }

        string[] Header()
        {
            // Filter values are listed as label/value strings in pairs: start date with supplier,
            // then end date with document code.
            return new string[]{
                "起始日期：" + dateTimePicker1.Value.ToString("yyyy-MM-dd"),"供货商：" + comboBox_Supply.Text,
                "结束日期：" + dateTimePicker2.Value.ToString("yyyy-MM-dd"),"单  号：" + textBox_Code.Text};
        }

        //打印预览
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (!Program.HasAuthority(_type == 0 ? "p7_3_3" : "p7_4_3"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            // ExportPrint's shared counters are reset before each preview so paging starts again
            // from the first row.
            ExportPrint._count = 0;
            ExportPrint._rows = 0;
            print = new FormPrint(printDocument1);
            print.PrintPage += new PrintPageEventHandler(this.PrintDocument1_PrintPage);
            print.ShowDialog();
            print.Dispose();
        }

        private void PrintDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            ExportPrint export = new ExportPrint(label_Caption.Text, Header());
            int[] i = new int[] { 1, 2, 3, 4, 5, 6, 7 };
            // One width fraction for each printed column, in the same order; together they add up
            // to 0.95 of the width.
            double[] iWidthScale = new double[] { 0.17, 0.08, 0.12, 0.12, 0.14, 0.20, 0.12 };
            export.Print(e, this.dataGridView1, i, iWidthScale, new string[] { label_TotalNumber.Text, label_TotalMoney.Text });
            // After each page is drawn, the page count is copied from ExportPrint's shared
            // counter.
            print.PageCount = ExportPrint._count;
        }

        #region 初始化
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Label label2;
        private Label label3;
        private TextBox textBox_Code;
        private myDataGrid dataGridView1;
        private Label label4;
        private ComboBox comboBox_Supply;
        private Label label_TotalNumber;
        private Label label_TotalMoney;
        private AlLuckToolStrip alLuckToolStrip1;
        private ToolStripButton toolStripButton_Add;
        private ToolStripButton toolStripButton_Print;
        private ToolStripButton toolStripButton_Excel;
        private Label label_Caption;
        private DataGridViewTextBoxColumn Column_id;
        private DataGridViewTextBoxColumn Column_Code;
        private DataGridViewTextBoxColumn Column_Number;
        private DataGridViewTextBoxColumn Column_Money;
        private DataGridViewTextBoxColumn Column_PayMoney;
        private DataGridViewTextBoxColumn Column_Supply;
        private DataGridViewTextBoxColumn Column_DateTime;
        private DataGridViewTextBoxColumn Column_Master;
        private Panel panel1;
        private PrintDocument printDocument1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column_Code's name is used by the double-click lookup. Column_DateTime's header is
        /// replaced in Load to match _type.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.label2 = new Label();
            this.label3 = new Label();
            this.textBox_Code = new TextBox();
            this.dataGridView1 = new myDataGrid();
            this.Column_id = new DataGridViewTextBoxColumn();
            this.Column_Code = new DataGridViewTextBoxColumn();
            this.Column_Number = new DataGridViewTextBoxColumn();
            this.Column_Money = new DataGridViewTextBoxColumn();
            this.Column_PayMoney = new DataGridViewTextBoxColumn();
            this.Column_Supply = new DataGridViewTextBoxColumn();
            this.Column_DateTime = new DataGridViewTextBoxColumn();
            this.Column_Master = new DataGridViewTextBoxColumn();
            this.label4 = new Label();
            this.comboBox_Supply = new ComboBox();
            this.label_TotalNumber = new Label();
            this.label_TotalMoney = new Label();
            this.alLuckToolStrip1 = new AlLuckToolStrip();
            this.toolStripButton_Add = new ToolStripButton();
            this.toolStripButton_Print = new ToolStripButton();
            this.toolStripButton_Excel = new ToolStripButton();
            this.label_Caption = new Label();
            this.panel1 = new Panel();
            this.printDocument1 = new PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.alLuckToolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1 / dateTimePicker1 / label2 / dateTimePicker2
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(7, 154);
            this.label1.Name = "label1";
            this.label1.Text = "开始日期";
            this.dateTimePicker1.Location = new Point(66, 150);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(109, 21);
            this.dateTimePicker2.Location = new Point(66, 177);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(109, 21);
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(7, 181);
            this.label2.Name = "label2";
            this.label2.Text = "结束日期";
            // 
            // label3 / textBox_Code
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(538, 180);
            this.label3.Name = "label3";
            this.label3.Text = "订单号码";
            this.textBox_Code.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.textBox_Code.BackColor = SystemColors.ButtonHighlight;
            this.textBox_Code.Location = new Point(597, 177);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.Size = new Size(161, 21);
            // 
            // label4 / comboBox_Supply
            // 
            this.label4.Anchor = AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(285, 181);
            this.label4.Name = "label4";
            this.label4.Text = "供货商";
            this.comboBox_Supply.Anchor = AnchorStyles.Top;
            this.comboBox_Supply.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Supply.FormattingEnabled = true;
            this.comboBox_Supply.Location = new Point(332, 178);
            this.comboBox_Supply.Name = "comboBox_Supply";
            this.comboBox_Supply.Size = new Size(114, 20);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.BackgroundColor = SystemColors.ButtonHighlight;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeight = 25;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column_id, this.Column_Code, this.Column_Number, this.Column_Money, this.Column_PayMoney,
            this.Column_Supply, this.Column_DateTime, this.Column_Master});
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new Point(1, 202);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(764, 257);
            this.dataGridView1.DoubleClick += new EventHandler(this.dataGridView1_DoubleClick);
            this.Column_id.HeaderText = "id";
            this.Column_id.Name = "Column_id";
            this.Column_id.Visible = false;
            this.Column_Code.HeaderText = "单据号码";
            this.Column_Code.Name = "Column_Code";
            this.Column_Number.HeaderText = "合计数量";
            this.Column_Number.Name = "Column_Number";
            this.Column_Money.HeaderText = "合计金额";
            this.Column_Money.Name = "Column_Money";
            this.Column_PayMoney.HeaderText = "已付金额";
            this.Column_PayMoney.Name = "Column_PayMoney";
            this.Column_Supply.HeaderText = "供货商";
            this.Column_Supply.Name = "Column_Supply";
            this.Column_DateTime.HeaderText = "进货时间";
            this.Column_DateTime.Name = "Column_DateTime";
            this.Column_Master.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Master.HeaderText = "操作员名称";
            this.Column_Master.Name = "Column_Master";
            // 
            // label_TotalNumber / label_TotalMoney / panel1
            // 
            this.label_TotalNumber.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label_TotalNumber.AutoSize = true;
            this.label_TotalNumber.BackColor = Color.Transparent;
            this.label_TotalNumber.Location = new Point(527, 11);
            this.label_TotalNumber.Name = "label_TotalNumber";
            this.label_TotalNumber.Text = "数量总计：";
            this.label_TotalMoney.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label_TotalMoney.AutoSize = true;
            this.label_TotalMoney.BackColor = Color.Transparent;
            this.label_TotalMoney.Location = new Point(640, 11);
            this.label_TotalMoney.Name = "label_TotalMoney";
            this.label_TotalMoney.Text = "金额总计：";
            this.panel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.CornflowerBlue;
            this.panel1.Controls.Add(this.label_TotalMoney);
            this.panel1.Controls.Add(this.label_TotalNumber);
            this.panel1.Location = new Point(-8, 459);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(772, 39);
            // 
            // alLuckToolStrip1
            // 
            this.alLuckToolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton_Add, this.toolStripButton_Print, this.toolStripButton_Excel });
            this.alLuckToolStrip1.Location = new Point(0, 0);
            this.alLuckToolStrip1.Name = "alLuckToolStrip1";
            this.alLuckToolStrip1.OverColor = Color.FromArgb(190, 208, 153);
            this.alLuckToolStrip1.OverShadeColor = Color.FromArgb(105, 152, 36);
            this.alLuckToolStrip1.RenderMode = ToolStripRenderMode.System;
            this.alLuckToolStrip1.Size = new Size(764, 32);
            this.toolStripButton_Add.Name = "toolStripButton_Add";
            this.toolStripButton_Add.Text = "查询单据";
            this.toolStripButton_Add.Click += new EventHandler(this.alButton1_Click);
            this.toolStripButton_Print.Name = "toolStripButton_Print";
            this.toolStripButton_Print.Text = "打印预览";
            this.toolStripButton_Print.Click += new EventHandler(this.toolStripButton1_Click);
            this.toolStripButton_Excel.Name = "toolStripButton_Excel";
            this.toolStripButton_Excel.Text = "导出单据";
            this.toolStripButton_Excel.Click += new EventHandler(this.alButton2_Click);
            // 
            // label_Caption
            // 
            this.label_Caption.AutoSize = true;
            this.label_Caption.BackColor = Color.Transparent;
            this.label_Caption.Font = new Font("微软雅黑", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label_Caption.Location = new Point(327, 83);
            this.label_Caption.Name = "label_Caption";
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.PrintDocument1_PrintPage);
            // 
            // FormDan_CX
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Teal;
            this.ClientSize = new Size(763, 496);
            this.Controls.Add(this.label_Caption);
            this.Controls.Add(this.alLuckToolStrip1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_Code);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboBox_Supply);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDan_CX";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.FormDan_CX_Load);
            this.Shown += new EventHandler(this.FormDan_CX_Shown);
            this.SizeChanged += new EventHandler(this.FormDan_CX_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.alLuckToolStrip1.ResumeLayout(false);
            this.alLuckToolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
