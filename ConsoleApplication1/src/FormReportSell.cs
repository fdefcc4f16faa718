/*
 * A Windows Forms report window lists sales or return slips, filters them by date range, slip
 * number, customer and staff, and shows quantity and money totals. The constructor's type value
 * picks the slip kind, the title, the detail form and the permission keys used for export and
 * print preview. Load fills the customer list. Shown fills the staff list, sets the start date 30
 * days back and runs the first search. Each search rebuilds the grid and the total fields from a
 * DataTable, and export and print preview both read that grid through ExportPrint.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;
using AlSkin.AlControl;

namespace ConsoleApplication1
{
    public class FormReportSell : BaseNormalForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Label label2;
        private Label label3;
        private TextBox textBox_Code;
        private myDataGrid dataGridView1;
        private Label label4;
        private ComboBox comboBox_Staff;
        private Label label_TotalNumber;
        private Label label_TotalMoney;
        private Label label5;
        private ComboBox comboBox_Member;
        private AlLuckToolStrip alLuckToolStrip1;
        private ToolStripButton toolStripButton_Add;
        private ToolStripButton toolStripButton_Excel;
        private Label label_Caption;
        private DataGridViewTextBoxColumn Column_id;
        private DataGridViewTextBoxColumn Column_Code;
        private DataGridViewTextBoxColumn Column_Number;
        private DataGridViewTextBoxColumn Column_Money;
        private DataGridViewTextBoxColumn Column_Staff;
        private DataGridViewTextBoxColumn Column_Member;
        private DataGridViewTextBoxColumn Column_DateTime;
        private DataGridViewTextBoxColumn Column_Master;
        private Panel panel1;
        private ToolStripButton toolStripButton_Print;
        private PrintDocument printDocument1;

        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the events. Grid columns are added in the order id, Code,
        /// Number, Money, Staff, Member, DateTime, Master, which must match the value order in
        /// DataSeek's Rows.Add and the indexes 1 to 7 used by export and print.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportSell));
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
            this.Column_Staff = new DataGridViewTextBoxColumn();
            this.Column_Member = new DataGridViewTextBoxColumn();
            this.Column_DateTime = new DataGridViewTextBoxColumn();
            this.Column_Master = new DataGridViewTextBoxColumn();
            this.label4 = new Label();
            this.comboBox_Staff = new ComboBox();
            this.label_TotalNumber = new Label();
            this.label_TotalMoney = new Label();
            this.label5 = new Label();
            this.comboBox_Member = new ComboBox();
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(7, 154);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "开始日期";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(66, 150);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(109, 21);
            this.dateTimePicker1.TabIndex = 2;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(66, 177);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(109, 21);
            this.dateTimePicker2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(7, 181);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "结束日期";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(538, 180);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "订单号码";
            // 
            // textBox_Code
            // 
            this.textBox_Code.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.textBox_Code.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBox_Code.Location = new System.Drawing.Point(597, 177);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.Size = new System.Drawing.Size(161, 21);
            this.textBox_Code.TabIndex = 7;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = System.Drawing.Color.AliceBlue;
            alternatingStyle.SelectionBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            alternatingStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.Color.CornflowerBlue;
            headerStyle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeight = 25;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column_id,
            this.Column_Code,
            this.Column_Number,
            this.Column_Money,
            this.Column_Staff,
            this.Column_Member,
            this.Column_DateTime,
            this.Column_Master});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.Color.LightBlue;
            cellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            cellStyle.SelectionForeColor = System.Drawing.Color.Black;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = cellStyle;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(1, 202);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.Color.CornflowerBlue;
            rowHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(764, 257);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.DoubleClick += new EventHandler(this.dataGridView1_DoubleClick);
            // 
            // Column_id
            // 
            this.Column_id.HeaderText = "id";
            this.Column_id.Name = "Column_id";
            this.Column_id.ReadOnly = true;
            this.Column_id.Visible = false;
            // 
            // Column_Code
            // 
            this.Column_Code.HeaderText = "单据号码";
            this.Column_Code.Name = "Column_Code";
            this.Column_Code.ReadOnly = true;
            // 
            // Column_Number
            // 
            this.Column_Number.HeaderText = "合计数量";
            this.Column_Number.Name = "Column_Number";
            this.Column_Number.ReadOnly = true;
            // 
            // Column_Money
            // 
            this.Column_Money.HeaderText = "合计金额";
            this.Column_Money.Name = "Column_Money";
            this.Column_Money.ReadOnly = true;
            // 
            // Column_Staff
            // 
            this.Column_Staff.HeaderText = "员工名称";
            this.Column_Staff.Name = "Column_Staff";
            this.Column_Staff.ReadOnly = true;
            // 
            // Column_Member
            // 
            this.Column_Member.HeaderText = "客户姓名";
            this.Column_Member.Name = "Column_Member";
            this.Column_Member.ReadOnly = true;
            // 
            // Column_DateTime
            // 
            this.Column_DateTime.HeaderText = "销售时间";
            this.Column_DateTime.Name = "Column_DateTime";
            this.Column_DateTime.ReadOnly = true;
            // 
            // Column_Master
            // 
            this.Column_Master.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Master.HeaderText = "操作员名称";
            this.Column_Master.Name = "Column_Master";
            this.Column_Master.ReadOnly = true;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(285, 181);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "员  工";
            // 
            // comboBox_Staff
            // 
            this.comboBox_Staff.Anchor = AnchorStyles.Top;
            this.comboBox_Staff.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Staff.FormattingEnabled = true;
            this.comboBox_Staff.Location = new System.Drawing.Point(332, 178);
            this.comboBox_Staff.Name = "comboBox_Staff";
            this.comboBox_Staff.Size = new System.Drawing.Size(114, 20);
            this.comboBox_Staff.TabIndex = 11;
            // 
            // label_TotalNumber
            // 
            this.label_TotalNumber.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label_TotalNumber.AutoSize = true;
            this.label_TotalNumber.BackColor = System.Drawing.Color.Transparent;
            this.label_TotalNumber.Location = new System.Drawing.Point(527, 11);
            this.label_TotalNumber.Name = "label_TotalNumber";
            this.label_TotalNumber.Size = new System.Drawing.Size(65, 12);
            this.label_TotalNumber.TabIndex = 12;
            this.label_TotalNumber.Text = "数量总计：";
            // 
            // label_TotalMoney
            // 
            this.label_TotalMoney.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label_TotalMoney.AutoSize = true;
            this.label_TotalMoney.BackColor = System.Drawing.Color.Transparent;
            this.label_TotalMoney.Location = new System.Drawing.Point(640, 11);
            this.label_TotalMoney.Name = "label_TotalMoney";
            this.label_TotalMoney.Size = new System.Drawing.Size(65, 12);
            this.label_TotalMoney.TabIndex = 12;
            this.label_TotalMoney.Text = "金额总计：";
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(285, 153);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "客  户";
            // 
            // comboBox_Member
            // 
            this.comboBox_Member.Anchor = AnchorStyles.Top;
            this.comboBox_Member.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Member.FormattingEnabled = true;
            this.comboBox_Member.Location = new System.Drawing.Point(332, 150);
            this.comboBox_Member.Name = "comboBox_Member";
            this.comboBox_Member.Size = new System.Drawing.Size(114, 20);
            this.comboBox_Member.TabIndex = 11;
            // 
            // alLuckToolStrip1
            // 
            this.alLuckToolStrip1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.alLuckToolStrip1.AutoSize = false;
            this.alLuckToolStrip1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.alLuckToolStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("alLuckToolStrip1.BackgroundImage")));
            this.alLuckToolStrip1.BorderColor = System.Drawing.Color.FromArgb(190, 208, 153);
            this.alLuckToolStrip1.Dock = DockStyle.None;
            this.alLuckToolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButton_Add,
            this.toolStripButton_Print,
            this.toolStripButton_Excel});
            this.alLuckToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.alLuckToolStrip1.Name = "alLuckToolStrip1";
            this.alLuckToolStrip1.OverColor = System.Drawing.Color.FromArgb(190, 208, 153);
            this.alLuckToolStrip1.OverShadeColor = System.Drawing.Color.FromArgb(105, 152, 36);
            this.alLuckToolStrip1.RenderMode = ToolStripRenderMode.System;
            this.alLuckToolStrip1.Size = new System.Drawing.Size(764, 32);
            this.alLuckToolStrip1.TabIndex = 1007;
            this.alLuckToolStrip1.Text = "alLuckToolStrip1";
            // 
            // toolStripButton_Add
            // 
            this.toolStripButton_Add.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButton_Add.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Add.Image")));
            this.toolStripButton_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Add.Name = "toolStripButton_Add";
            this.toolStripButton_Add.Size = new System.Drawing.Size(73, 29);
            this.toolStripButton_Add.Text = "查询单据";
            this.toolStripButton_Add.Click += new EventHandler(this.alButton1_Click);
            // 
            // toolStripButton_Print
            // 
            this.toolStripButton_Print.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButton_Print.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Print.Image")));
            this.toolStripButton_Print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Print.Name = "toolStripButton_Print";
            this.toolStripButton_Print.Size = new System.Drawing.Size(73, 29);
            this.toolStripButton_Print.Text = "打印预览";
            this.toolStripButton_Print.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton_Excel
            // 
            this.toolStripButton_Excel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButton_Excel.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Excel.Image")));
            this.toolStripButton_Excel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Excel.Name = "toolStripButton_Excel";
            this.toolStripButton_Excel.Size = new System.Drawing.Size(73, 29);
            this.toolStripButton_Excel.Text = "导出单据";
            this.toolStripButton_Excel.Click += new EventHandler(this.alButton2_Click);
            // 
            // label_Caption
            // 
            this.label_Caption.AutoSize = true;
            this.label_Caption.BackColor = System.Drawing.Color.Transparent;
            this.label_Caption.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Caption.Location = new System.Drawing.Point(327, 83);
            this.label_Caption.Name = "label_Caption";
            this.label_Caption.Size = new System.Drawing.Size(186, 26);
            this.label_Caption.TabIndex = 1008;
            this.label_Caption.Text = "销  售  出  库  统  计";
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.panel1.Controls.Add(this.label_TotalMoney);
            this.panel1.Controls.Add(this.label_TotalNumber);
            this.panel1.Location = new System.Drawing.Point(-8, 459);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(772, 39);
            this.panel1.TabIndex = 1009;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new PrintPageEventHandler(this.PrintDocument1_PrintPage);
            // 
            // FormReportSell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Teal;
            this.ClientSize = new System.Drawing.Size(763, 496);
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
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBox_Staff);
            this.Controls.Add(this.comboBox_Member);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReportSell";
            this.ShowInTaskbar = false;
            this.Text = "商品销售流水查询";
            this.Load += new EventHandler(this.FormReportSell_Load);
            this.Shown += new EventHandler(this.FormReportSell_Shown);
            this.SizeChanged += new EventHandler(this.FormReportSell_SizeChanged);
            this.Resize += new EventHandler(this.FormReportSell_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.alLuckToolStrip1.ResumeLayout(false);
            this.alLuckToolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// InitializeComponent must run first, because it sets the window title too; setting Text
        /// afterwards lets the type-based title win.
        /// </summary>
        public FormReportSell(int type)
        {
            InitializeComponent();
            _type = type;
            // A type of 0 lists sales slips; any other value lists return slips.
            Text = type == 0 ? "商品销售流水" : "商品退货流水";
        }
        /// <summary>
        /// Totals of the last search, filled by DataSeek and read by the export footer.
        /// </summary>
        decimal TotalMoney;
        int TotalNumber;
        /// <summary>
        /// Holds 0 for sales and any other value for returns. It feeds the query's type filter and
        /// chooses the detail form and permission keys.
        /// </summary>
        int _type;
        /// <summary>
        /// Preview window that PrintDocument1_PrintPage writes PageCount into; each preview
        /// replaces it with a new FormPrint.
        /// </summary>
        FormPrint print = new FormPrint(null);

        private void FormReportSell_Shown(object sender, EventArgs e)
        {
            // Load runs before Shown and fills the customer list, so both lists have a selection
            // before the first search reads them.
            dateTimePicker1.Value = DateTime.Now.AddDays(-30);
            new SqlDAL.Staff().ComboStaff(comboBox_Staff, true);
            DataSeek();
        }
        /// <summary>
        /// Clears the grid and adds one row per DataTable row, then writes the total labels. For
        /// example, two rows with quantities 3 and 5 and money 10.5 and 20 give labels of 8 and
        /// 30.5元.
        /// </summary>
        void DataSeek()
        {
            dataGridView1.Rows.Clear();
            // Reset so that each search shows only its own totals.
            TotalMoney = 0;
            TotalNumber = 0;
            DataTable dt = table();
            foreach (DataRow dr in dt.Rows)
            {
                dataGridView1.Rows.Add(dr["id"], dr["Code"], dr["TotalNumber"], "￥" + dr["TotalMoney"], dr["StaffName"], dr["MemberName"],
                    dr["CreateTime"], dr["MasterName"]);
                // Totals come from the DataTable because the grid's money cell has a "￥" prefix.
                // int.Parse and decimal.Parse throw if a value is empty or not numeric.
                TotalNumber += int.Parse(dr["TotalNumber"].ToString());
                TotalMoney += decimal.Parse(dr["TotalMoney"].ToString());
            }
            label_TotalMoney.Text = "总计金额：" + TotalMoney + "元";
            label_TotalNumber.Text = "总计数量：" + TotalNumber;
        }
        /// <summary>
        /// Builds the WHERE text passed to GoodsSell.GetSellList. Both dates are written as
        /// yyyy-MM-dd. The end bound is the day after the chosen end date and is compared with
        /// "less than", so the whole end day is included. The slip number sits inside %…%, so
        /// partial codes match and an empty box matches every code.
        /// </summary>
        DataTable table()
        {
            // The member clause is added before string.Format and so must not contain braces, or
            // Format throws; the staff clause is added after. Single quotes in the slip number are
            // doubled so they stay inside the quoted LIKE text.
            string where = " 1=1 and SellLog.CreateTime>=#{0}# and SellLog.CreateTime<#{1}# and SellLog.Code like '%{2}%' and type="+_type ;
            // SelectedValue must already be set here, since ToString() is called on it directly.
            // An empty value or "0" means no customer filter.
            if (comboBox_Member.SelectedValue.ToString() != "" && comboBox_Member.SelectedValue.ToString() != "0")
                where += " and SellLog.MemberID=" + comboBox_Member.SelectedValue;
            where = string.Format(where, dateTimePicker1.Value.ToString("yyyy-MM-dd"), dateTimePicker2.Value.Date.AddDays(1).ToString("yyyy-MM-dd"), textBox_Code.Text.Replace("'", "''"));
            //员工查询
            if (comboBox_Staff.SelectedValue.ToString() != "" && comboBox_Staff.SelectedValue.ToString() != "0")
                where += " and SellLog.StaffID=" + comboBox_Staff.SelectedValue;
            //搜索
            return new GoodsSell().GetSellList(where);
        }


        /// <summary>
        /// Runs a new search with the current filter values.
        /// </summary>
        private void alButton1_Click(object sender, EventArgs e)
        {
            DataSeek();
        }
        //单据详情
        void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            // An empty grid has no current row, so a double-click then does nothing.
            if (dataGridView1.CurrentRow == null)
                return;
            // Sales and return slips open different forms, each under its own permission key.
            if (_type == 0)
            {
                FormGoodsSell frm = new FormGoodsSell(dataGridView1.CurrentRow.Cells["column_Code"].Value.ToString());
                Program.main.showForm(frm, true, "p7_1_2");
            }
            else
            {
                FormReturnSell frm = new FormReturnSell(dataGridView1.CurrentRow.Cells["column_Code"].Value.ToString());
                Program.main.showForm(frm, true, "p7_2_2");
            }
        }
        private void FormReportSell_Load(object sender, EventArgs e)
        {
            if (_type == 0)
            {
                // Resize centres this caption, and a longer company name widens the auto-sized
                // label.
                label_Caption.Text = SystemArguments.Company + "商品销售流水";
            }
            else
            {
                label_Caption.Text = SystemArguments.Company + "销售退货流水";
            }
       
            new SqlDAL.Member().ComboMember(comboBox_Member, true);
            // Icon and background colour come from Program and replace the colour set in the
            // designer code.
            this.Icon = Program.LogoIco;
            BackColor = Program.BackColor;
        }

        /// <summary>
        /// The grid spans the form width and runs from its top down to the form's bottom edge. Both
        /// values use the outer form size, so a Height of 500 with Top at 202 gives a grid 298
        /// tall.
        /// </summary>
        private void FormReportSell_SizeChanged(object sender, EventArgs e)
        {
            dataGridView1.Width = this.Width;
            dataGridView1.Height = this.Height - dataGridView1.Top;
            // A narrow window keeps the last column at 100 px, so the grid scrolls instead of
            // squeezing the other columns.
            if (dataGridView1.Width >= 800)
            {
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            else
            {
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].Width = 100;
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            }
        }
        //导出
        private void alButton2_Click(object sender, EventArgs e)
        {
            // Export is checked against p7_1_1 for sales and p7_2_1 for returns.
            if (_type == 0)
            {
                if (!Program.HasAuthority("p7_1_1"))
                {
                    MessageBox.Show("权限不足！");
                    return;
                }
            }
            else if (!Program.HasAuthority("p7_2_1"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            // Only an OK result exports; cancelling the dialog writes nothing.
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.DefaultExt = "xls";
            saveDlg.Filter = "Excel文件(*.xls)|*.xls";
            saveDlg.Title = "请选择位置";
            saveDlg.RestoreDirectory = true;
            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                // Header lines come in the order start date, customer, end date, staff, the same
                // as the print header. The combo boxes give their shown text, not their ids.
                string[] arr = new string[]{
                "起始日期：" + dateTimePicker1.Value.ToString("yyyy-MM-dd"),"客  户：" + comboBox_Member.Text
                ,"结束日期：" + dateTimePicker2.Value.ToString("yyyy-MM-dd"),"员  工：" + comboBox_Staff.Text};

                ExportPrint export = new ExportPrint(label_Caption.Text, arr);
                // Column 0 is the hidden id, so only columns 1 to 7 are exported.
                int[] j = new int[] { 1, 2, 3, 4, 5, 6, 7 };
                // The footer uses the fields summed in DataSeek, not the label text.
                export.Export(label_Caption.Text, dataGridView1, j, "数量合计：" + TotalNumber + "      金额合计：" + TotalMoney, saveDlg.FileName);
            }
        }

        /// <summary>
        /// Centres the caption by integer division. A form width of 763 and a caption width of 186
        /// give Left 288.
        /// </summary>
        private void FormReportSell_Resize(object sender, EventArgs e)
        {
            label_Caption.Left = (this.Width - label_Caption.Width) / 2;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Print preview is checked against p7_1_3 for sales and p7_2_3 for returns.
            if (_type == 0)
            {
                if (!Program.HasAuthority("p7_1_3"))
                {
                    MessageBox.Show("权限不足！");
                    return;
                }
            }
            else if (!Program.HasAuthority("p7_2_3"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            // These are static counters shared by ExportPrint. Resetting them before each preview
            // makes paging start again at the first row and page.
            ExportPrint._count = 0;
            ExportPrint._rows = 0;
            // The page handler is attached to the new preview window. ShowDialog blocks until that
            // window closes, and only then is the window disposed.
            print = new FormPrint(printDocument1);
            print.PrintPage += new PrintPageEventHandler(this.PrintDocument1_PrintPage);
            print.ShowDialog();
            print.Dispose();
        }
        /// <summary>
        /// Runs for each printed page. It rebuilds the same header lines as export and passes the
        /// page event, the grid, the chosen columns and their widths to ExportPrint.Print, along
        /// with the text of the two total labels.
        /// </summary>
        private void PrintDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            string[] arr = new string[]{
                "起始日期：" + dateTimePicker1.Value.ToString("yyyy-MM-dd"),"客  户：" + comboBox_Member.Text
                ,"结束日期：" + dateTimePicker2.Value.ToString("yyyy-MM-dd"),"员  工：" + comboBox_Staff.Text};

            ExportPrint export = new ExportPrint(label_Caption.Text, arr);
            // Column 0 is the hidden id, so only columns 1 to 7 are printed.
            int[] i = new int[] { 1, 2, 3, 4, 5, 6, 7 };
            // There is one share per printed column, in the order of i. They add up to 0.95 of the
            // page width.
            double[] iWidthScale = new double[]{0.15, 0.10, 0.15, 0.10, 0.10, 0.20, 0.15 };
            export.Print(e, this.dataGridView1, i, iWidthScale, new string[] { label_TotalNumber.Text, label_TotalMoney.Text });
            // Updated after every page so the preview knows how many pages have been laid out so
            // far.
            print.PageCount = ExportPrint._count;
        }
    }
}
