/*
 * Builds a return of goods to a supplier in a grid, saves it, and can also show a saved return
 * read-only. Goods enter the grid from the picker dialog through DataRow_Add or by typing a code
 * in textBox1_KeyPress, and edits to price, quantity or amount pass through
 * dataGridView1_CellEndEdit. TotalNumber and TotalMoney are shared by every path: the add paths
 * change them one unit at a time, while removal and cell edits rebuild them from the grid. Saving
 * turns the grid rows into GoodsDepositInfo lines under one DepositInfo header and passes them,
 * with the pending attachments, to GoodsDeposit.Adds. Load_Code runs on load and picks between a
 * fresh editable return and a saved one. Print and export pass the same column index list to
 * ExportPrint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// Form for entering a return of goods to a supplier, or viewing a saved one read-only, with
    /// print and export.
    /// </summary>
    public class FormReturnfactory : BaseNormalForm
    {
        /// <summary>
        /// Rebuilt from the grid on each save and passed to GoodsDeposit.Adds as the lines of the
        /// return.
        /// </summary>
        private List<GoodsDepositInfo> GoodsDes = new List<GoodsDepositInfo>();
        /// <summary>
        /// Replaced by a new header on each save. After a successful save its Code is moved on to
        /// the next generated code.
        /// </summary>
        private DepositInfo depositlog = new DepositInfo();
        /// <summary>
        /// Attachments waiting for a new return. The extra-documents dialog replaces this list
        /// through Talon, and a successful save empties it.
        /// </summary>
        private List<TalonInfo> _listtalon = new List<TalonInfo>();
        /// <summary>
        /// Empty means a new return. A code opens that saved return read-only.
        /// </summary>
        string _code = "";

        /// <summary>
        /// Running totals for the labels. Some paths add to them by unit, others rebuild them from
        /// the grid.
        /// </summary>
        private decimal TotalMoney;
        /// <summary>
        /// Both totals go into the saved header as they are at save time. They are not recomputed
        /// from the saved lines.
        /// </summary>
        private int TotalNumber;

        /// <summary>
        /// Set true only after a successful save. Set false when the check or the save fails.
        /// </summary>
        bool Bak = false;

        #region 窗体控件
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label_Code;
        public myDataGrid dataGridView1;
        private System.Windows.Forms.Label label_TotalNum;
        private System.Windows.Forms.Label label_TotalMon;
        private AlSkin.AlControl.AlLoadingProgress alLoadingProgress1;
        private AlSkin.AlControl.AlLuckToolStrip alLuckToolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Select;
        private System.Windows.Forms.ToolStripButton toolStripButton_Del;
        private System.Windows.Forms.ToolStripButton toolStripButton_Keep;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Brand;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Class;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_PurPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Money;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_GoodsCode;
        private System.Windows.Forms.ToolStripButton toolStripButton_Extra;
        public System.Windows.Forms.Label label_Title;
        public System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.ToolStripButton toolStripButton_Print;
        private System.Windows.Forms.ToolStripButton toolStripButton_Excel;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.TextBox textBox_Remark;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.ComboBox comboBox_Supply;
        #endregion

        #region 窗体初始化
        /// <summary>
        /// Opens a new return. _code stays empty, so Load_Code generates a fresh code and leaves
        /// editing enabled.
        /// </summary>
        public FormReturnfactory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the code. Load_Code, which runs from the Load event, reads that return and
        /// disables editing.
        /// </summary>
        public FormReturnfactory(string code)
        {
            InitializeComponent();
            _code = code;
        }

        /// <summary>
        /// Created with no document and replaced by a new FormPrint on each preview.
        /// </summary>
        FormPrint print = new FormPrint(null);

        #region 关闭窗体
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// The column order built here is id, Code, Name, Brand, Class, Price, PurPrice, Number,
        /// Money. The ColumnCount offsets in the edit handlers and the index list used by print and
        /// export both depend on this order. The toolbar buttons are wired to button2_Click
        /// (select), button6_Click (remove), button3_Click (save), toolStripButton2_Click (preview)
        /// and toolStripButton1_Click (export). Both text boxes share textBox1_KeyPress.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReturnfactory));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.alLuckToolStrip1 = new AlSkin.AlControl.AlLuckToolStrip();
            this.toolStripButton_Select = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Del = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Keep = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Extra = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Print = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Excel = new System.Windows.Forms.ToolStripButton();
            this.alLoadingProgress1 = new AlSkin.AlControl.AlLoadingProgress();
            this.label4 = new System.Windows.Forms.Label();
            this.label_Title = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_Code = new System.Windows.Forms.Label();
            this.dataGridView1 = new myDataGrid();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Brand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Class = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_PurPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Money = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.textBox_Remark = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_GoodsCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_TotalNum = new System.Windows.Forms.Label();
            this.label_TotalMon = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.comboBox_Supply = new System.Windows.Forms.ComboBox();
            this.alLuckToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument1_PrintPage);
            // 
            // alLuckToolStrip1
            // 
            this.alLuckToolStrip1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.alLuckToolStrip1.AutoSize = false;
            this.alLuckToolStrip1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.alLuckToolStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("alLuckToolStrip1.BackgroundImage")));
            this.alLuckToolStrip1.BorderColor = System.Drawing.Color.FromArgb(190, 208, 153);
            this.alLuckToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.alLuckToolStrip1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.alLuckToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Select,
            this.toolStripButton_Del,
            this.toolStripButton_Keep,
            this.toolStripButton_Extra,
            this.toolStripButton_Print,
            this.toolStripButton_Excel});
            this.alLuckToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.alLuckToolStrip1.Name = "alLuckToolStrip1";
            this.alLuckToolStrip1.OverColor = System.Drawing.Color.FromArgb(190, 208, 153);
            this.alLuckToolStrip1.OverShadeColor = System.Drawing.Color.FromArgb(105, 152, 36);
            this.alLuckToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.alLuckToolStrip1.Size = new System.Drawing.Size(862, 32);
            this.alLuckToolStrip1.TabIndex = 1006;
            this.alLuckToolStrip1.Text = "alLuckToolStrip1";
            this.alLuckToolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.alLuckToolStrip1_ItemClicked);
            // 
            // toolStripButton_Select
            // 
            this.toolStripButton_Select.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Select.Image")));
            this.toolStripButton_Select.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Select.Name = "toolStripButton_Select";
            this.toolStripButton_Select.Size = new System.Drawing.Size(73, 29);
            this.toolStripButton_Select.Text = "选择商品";
            this.toolStripButton_Select.Click += new System.EventHandler(this.button2_Click);
            // 
            // toolStripButton_Del
            // 
            this.toolStripButton_Del.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Del.Image")));
            this.toolStripButton_Del.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Del.Name = "toolStripButton_Del";
            this.toolStripButton_Del.Size = new System.Drawing.Size(73, 29);
            this.toolStripButton_Del.Text = "删除选中";
            this.toolStripButton_Del.Click += new System.EventHandler(this.button6_Click);
            // 
            // toolStripButton_Keep
            // 
            this.toolStripButton_Keep.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Keep.Image")));
            this.toolStripButton_Keep.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Keep.Name = "toolStripButton_Keep";
            this.toolStripButton_Keep.Size = new System.Drawing.Size(73, 29);
            this.toolStripButton_Keep.Text = "保存订单";
            this.toolStripButton_Keep.Click += new System.EventHandler(this.button3_Click);
            // 
            // toolStripButton_Extra
            // 
            this.toolStripButton_Extra.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Extra.Image")));
            this.toolStripButton_Extra.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Extra.Name = "toolStripButton_Extra";
            this.toolStripButton_Extra.Size = new System.Drawing.Size(73, 29);
            this.toolStripButton_Extra.Text = "附加单据";
            this.toolStripButton_Extra.Click += new System.EventHandler(this.toolStripButton_Extra_Click);
            // 
            // toolStripButton_Print
            // 
            this.toolStripButton_Print.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Print.Image")));
            this.toolStripButton_Print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Print.Name = "toolStripButton_Print";
            this.toolStripButton_Print.Size = new System.Drawing.Size(73, 29);
            this.toolStripButton_Print.Text = "打印预览";
            this.toolStripButton_Print.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton_Excel
            // 
            this.toolStripButton_Excel.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Excel.Image")));
            this.toolStripButton_Excel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Excel.Name = "toolStripButton_Excel";
            this.toolStripButton_Excel.Size = new System.Drawing.Size(73, 29);
            this.toolStripButton_Excel.Text = "单据导出";
            this.toolStripButton_Excel.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // alLoadingProgress1
            // 
            this.alLoadingProgress1.BackColor = System.Drawing.Color.Transparent;
            this.alLoadingProgress1.BaseColor = System.Drawing.Color.Transparent;
            this.alLoadingProgress1.Location = new System.Drawing.Point(328, 191);
            this.alLoadingProgress1.Name = "alLoadingProgress1";
            this.alLoadingProgress1.Size = new System.Drawing.Size(202, 130);
            this.alLoadingProgress1.TabIndex = 1005;
            this.alLoadingProgress1.Text = "alLoadingProgress1";
            this.alLoadingProgress1.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(7, 138);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "单  号：";
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.BackColor = System.Drawing.Color.Transparent;
            this.label_Title.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Title.Location = new System.Drawing.Point(323, 58);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(107, 26);
            this.label_Title.TabIndex = 13;
            this.label_Title.Text = "采购退货单";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(652, 138);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "供货商：";
            // 
            // label_Code
            // 
            this.label_Code.AutoSize = true;
            this.label_Code.BackColor = System.Drawing.Color.Transparent;
            this.label_Code.Location = new System.Drawing.Point(66, 138);
            this.label_Code.Name = "label_Code";
            this.label_Code.Size = new System.Drawing.Size(41, 12);
            this.label_Code.TabIndex = 13;
            this.label_Code.Text = "日  期";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeight = 25;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.Column_Code,
            this.Column_Name,
            this.Column_Brand,
            this.Column_Class,
            this.Column_Price,
            this.Column_PurPrice,
            this.Column_Number,
            this.Column_Money});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(1, 156);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(862, 194);
            this.dataGridView1.TabIndex = 19;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // id
            // 
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // Column_Code
            // 
            this.Column_Code.HeaderText = "货  号";
            this.Column_Code.Name = "Column_Code";
            this.Column_Code.ReadOnly = true;
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "名  称";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            // 
            // Column_Brand
            // 
            this.Column_Brand.HeaderText = "品  牌";
            this.Column_Brand.Name = "Column_Brand";
            this.Column_Brand.ReadOnly = true;
            // 
            // Column_Class
            // 
            this.Column_Class.HeaderText = "类  别";
            this.Column_Class.Name = "Column_Class";
            this.Column_Class.ReadOnly = true;
            // 
            // Column_Price
            // 
            this.Column_Price.HeaderText = "销售价格";
            this.Column_Price.Name = "Column_Price";
            this.Column_Price.ReadOnly = true;
            // 
            // Column_PurPrice
            // 
            this.Column_PurPrice.HeaderText = "采购单价";
            this.Column_PurPrice.Name = "Column_PurPrice";
            // 
            // Column_Number
            // 
            this.Column_Number.HeaderText = "数量";
            this.Column_Number.Name = "Column_Number";
            this.Column_Number.Width = 60;
            // 
            // Column_Money
            // 
            this.Column_Money.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Money.HeaderText = "金  额";
            this.Column_Money.Name = "Column_Money";
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel_Bottom.BackColor = System.Drawing.Color.CornflowerBlue;
            this.panel_Bottom.Controls.Add(this.textBox_Remark);
            this.panel_Bottom.Controls.Add(this.label6);
            this.panel_Bottom.Controls.Add(this.textBox_GoodsCode);
            this.panel_Bottom.Controls.Add(this.label1);
            this.panel_Bottom.Controls.Add(this.label_TotalNum);
            this.panel_Bottom.Controls.Add(this.label_TotalMon);
            this.panel_Bottom.Location = new System.Drawing.Point(0, 351);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(863, 56);
            this.panel_Bottom.TabIndex = 1017;
            // 
            // textBox_Remark
            // 
            this.textBox_Remark.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBox_Remark.Location = new System.Drawing.Point(104, 5);
            this.textBox_Remark.Name = "textBox_Remark";
            this.textBox_Remark.Size = new System.Drawing.Size(746, 21);
            this.textBox_Remark.TabIndex = 1009;
            this.textBox_Remark.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(45, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 1008;
            this.label6.Text = "备  注：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_GoodsCode
            // 
            this.textBox_GoodsCode.Location = new System.Drawing.Point(104, 32);
            this.textBox_GoodsCode.Name = "textBox_GoodsCode";
            this.textBox_GoodsCode.Size = new System.Drawing.Size(195, 21);
            this.textBox_GoodsCode.TabIndex = 1009;
            this.textBox_GoodsCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 1008;
            this.label1.Text = "商品编号/条码：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_TotalNum
            // 
            this.label_TotalNum.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label_TotalNum.AutoSize = true;
            this.label_TotalNum.BackColor = System.Drawing.Color.Transparent;
            this.label_TotalNum.Location = new System.Drawing.Point(604, 35);
            this.label_TotalNum.Name = "label_TotalNum";
            this.label_TotalNum.Size = new System.Drawing.Size(71, 12);
            this.label_TotalNum.TabIndex = 20;
            this.label_TotalNum.Text = "合计数量：0";
            // 
            // label_TotalMon
            // 
            this.label_TotalMon.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label_TotalMon.AutoSize = true;
            this.label_TotalMon.BackColor = System.Drawing.Color.Transparent;
            this.label_TotalMon.Location = new System.Drawing.Point(717, 35);
            this.label_TotalMon.Name = "label_TotalMon";
            this.label_TotalMon.Size = new System.Drawing.Size(89, 12);
            this.label_TotalMon.TabIndex = 20;
            this.label_TotalMon.Text = "合计金额：0.00";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dateTimePicker1.Location = new System.Drawing.Point(374, 133);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(95, 21);
            this.dateTimePicker1.TabIndex = 1018;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(312, 137);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "发生日期：";
            // 
            // linkLabel2
            // 
            this.linkLabel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(813, 136);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(35, 12);
            this.linkLabel2.TabIndex = 1032;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "查 看";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // comboBox_Supply
            // 
            this.comboBox_Supply.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.comboBox_Supply.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Supply.FormattingEnabled = true;
            this.comboBox_Supply.Location = new System.Drawing.Point(704, 133);
            this.comboBox_Supply.Name = "comboBox_Supply";
            this.comboBox_Supply.Size = new System.Drawing.Size(108, 20);
            this.comboBox_Supply.TabIndex = 1031;
            // 
            // FormReturnfactory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(862, 406);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.comboBox_Supply);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.alLuckToolStrip1);
            this.Controls.Add(this.alLoadingProgress1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label_Code);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReturnfactory";
            this.ShowInTaskbar = false;
            this.Text = "采购退货";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormReturnfactory_FormClosing);
            this.Load += new System.EventHandler(this.FormReturnfactory_Load);
            this.SizeChanged += new System.EventHandler(this.FormReturnfactory_SizeChanged);
            this.alLuckToolStrip1.ResumeLayout(false);
            this.alLuckToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 选择采购商品
        /// <summary>
        /// Opens the goods picker. A supplier must be chosen first because its id is parsed and
        /// handed to the picker.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (comboBox_Supply.SelectedValue == null)
            {
                MessageBox.Show("请选择供货商！");
                return;
            }

            FormGoods_Order frm = new FormGoods_Order();
            frm.celldbclick += new GoodsChoiceHandler(DataRow_Add);
            // The chosen goods come back through DataRow_Add with the supplier id set here.
            frm.supplyid = int.Parse(comboBox_Supply.SelectedValue.ToString());
            // The handler is attached before the dialog opens, so every choice reported by the
            // picker reaches DataRow_Add.
            frm.ShowDialog();
        }

        /// <summary>
        /// 添加数据行到DataGridView中
        /// </summary>
        /// <param name="IDs">商品ID</param>
        private void DataRow_Add(string IDs,string type)
        {
            // An empty selection returns before the total labels are touched.
            if (IDs == "")
                return;
            // Collects the codes refused for lack of stock, joined by commas, e.g. "A01,A07".
            string no_add = "";
            bool found = false;
            // Only rows present before this call are searched for a match. Rows added inside the
            // loop are not compared.
            int count = dataGridView1.Rows.Count;
            // Only "Goods" selections add rows. Any other type only refreshes the total labels.
            if (type == "Goods")
            {
                DataGridViewRow dgr;
                // IDs is a comma-separated list placed as-is into the IN clause.
                DataTable dt = new Goods().GetGoodsList(" Goods.ID in (" + IDs + ") ");
                decimal price;
                foreach (DataRow dr in dt.Rows)
                {
                    found = false;
                    // With Discount set, PurPrice is applied to Price in tenths, e.g. Price 50,
                    // PurPrice 8 gives 50 * 8 / 10 = 40; otherwise PurPrice is the unit price.
                    price = bool.Parse(dr["Discount"].ToString()) ? decimal.Parse(dr["Price"].ToString()) * decimal.Parse(dr["PurPrice"].ToString()) / 10 : decimal.Parse(dr["PurPrice"].ToString());
                    // Goods with no stock are not added unless negative stock is allowed. Their
                    // codes are collected so that one message lists them all.
                    if (int.Parse(dr["Number"].ToString()) < 1 && !SystemArguments.Number_Neg)
                    {
                        no_add += no_add == "" ? dr["Code"].ToString() : "," + dr["Code"].ToString();
                    }
                    else
                    {
                        for (int a = 0; a < count; a++)
                        {
                            dgr = dataGridView1.Rows[a];
                            // Rows are matched by the text of the hidden id cell against the goods
                            // ID, so these paths keep at most one row per goods.
                            if (dgr.Cells["id"].FormattedValue.ToString() == dr["ID"].ToString())
                            {
                                // The unconditional TotalNumber++ and TotalMoney += price below
                                // also run for this rejected unit, so they are subtracted here
                                // first to cancel out.
                                if (int.Parse(dr["Number"].ToString()) <= int.Parse(dgr.Cells["Column_Number"].Value.ToString()) && !SystemArguments.Number_Neg)
                                {
                                    no_add += no_add == "" ? dr["Code"].ToString() : "," + dr["Code"].ToString();
                                    TotalNumber--;
                                    TotalMoney -= price;
                                }
                                else
                                {
                                    // An accepted duplicate adds one unit and one unit price to
                                    // the row. For example, 2 units at ￥40.00, amount ￥80.00,
                                    // become 3 units and ￥120.00.
                                    dgr.Cells["Column_Number"].Value = int.Parse(dgr.Cells["Column_Number"].Value.ToString()) + 1;
                                    // Money cells hold text formatted "￥0.00", and Substring(1)
                                    // drops the leading sign. Any other cell format breaks every
                                    // parse of this column.
                                    dgr.Cells["Column_Money"].Value = (decimal.Parse(dgr.Cells["Column_Money"].Value.ToString().Substring(1)) + price).ToString("￥0.00");
                                }
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            // A new row starts at quantity 1, with price and amount both equal to
                            // the unit price. The sale price cell only gets a "￥" prefix and is
                            // not formatted to two decimals.
                            dataGridView1.Rows.Add(dr["ID"], dr["Code"], dr["Name"], dr["BrandName"], dr["ClassName"], "￥" + dr["Price"].ToString(), price.ToString("￥0.00"), 1, price.ToString("￥0.00"));
                        }
                        TotalNumber ++;
                        TotalMoney += price;
                    }
                }                
            }
            // A single message lists every refused goods code from this call.
            if (no_add != "")
            {
                MessageBox.Show("产品：" + no_add + " 的库存不足未能添加。", "");
            }
            // The labels are refreshed even when no row was added, and they show the running
            // totals as they now stand.
            label_TotalNum.Text = "合计数量：" + TotalNumber.ToString();
            label_TotalMon.Text = "合计金额：" + TotalMoney.ToString("￥0.00");
        }
        #endregion

        #region 保存操作
        /// <summary>
        /// 判断信息
        /// </summary>
        bool Judge()
        {
            // Runs before any save work starts. When it returns false, the grid, the totals and
            // the attachments are left as they are.
            if (comboBox_Supply.SelectedValue == null)
            {
                MessageBox.Show("请选择供货商！", "");
                return false;
            }
            // AllowUserToAddRows is false, so Count holds only real goods rows.
            if (dataGridView1.Rows.Count <= 0)
            {
                MessageBox.Show("还未选择商品！", "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存操作
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        { 
            // A failed check leaves the progress indicator hidden, because it is only started
            // after this point.
            if (!Judge())
            {
                Bak = false;
                return;
            }
            // The progress indicator is hidden and stopped again in both outcomes of the save
            // below.
            alLoadingProgress1.Start();
            alLoadingProgress1.Visible = true;
            // The header takes the code shown in label_Code, the selected supplier, the current
            // master's ID and name, the picked date, the running totals and the remark.
            depositlog = new DepositInfo(label_Code.Text, int.Parse(comboBox_Supply.SelectedValue.ToString()), Program.CurrMaster.ID,
                    Program.CurrMaster.Name, dateTimePicker1.Value, TotalNumber, TotalMoney, 1, textBox_Remark.Text,0,true);
            int num;
            decimal money;
            // A new list on every call keeps a save that is retried after a failure from carrying
            // lines over from the earlier attempt.
            GoodsDes = new List<GoodsDepositInfo>();
            foreach (DataGridViewRow dgr in dataGridView1.Rows)
            {
                // The quantity is parsed from the cell text, so a cell that is not a whole number
                // throws here before anything is saved.
                num = int.Parse(dgr.Cells["Column_Number"].Value.ToString());
                // Zero-quantity rows are not saved. Skipping them also keeps money/num below from
                // dividing by zero.
                if (num == 0)
                    continue;
                money = decimal.Parse(dgr.Cells["Column_Money"].Value.ToString().Substring(1));
                // The unit price saved is money / num, not the price column, so an edited amount
                // decides it. For example ￥100.00 / 3 = 33.333….
                GoodsDes.Add(new GoodsDepositInfo(depositlog.Code, long.Parse(dgr.Cells["id"].Value.ToString()),
                        money/num, num, money));
            }

            // The header, its lines and the attached documents are saved in one call. Only on
            // success is the log written and the form reset for a new return.
            if (new GoodsDeposit().Adds(depositlog, GoodsDes, _listtalon))
            {
                Bak = true;
                // The log entry records the return code. It is written only after Adds has
                // reported success.
                new SummaryLog().Add(new SummaryLogInfo("采购退货；订单号码：" + depositlog.Code, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Add));
                alLoadingProgress1.Visible = false;
                alLoadingProgress1.Stop();
                MessageBox.Show("保存成功");
                GoodsDes = new List<GoodsDepositInfo>();
                _listtalon = new List<TalonInfo>();
                // Clearing the grid and the totals below makes the form ready for the next new
                // return without reopening it.
                dataGridView1.Rows.Clear();
                // The next return code is "B" plus the current time to the second, e.g.
                // B20240101093015.
                label_Code.Text = "B" + DateTime.Now.ToString("yyyyMMddHHmmss");
                depositlog.Code = label_Code.Text;
                TotalMoney = 0;
                TotalNumber = 0;
                label_TotalNum.Text = "合计数量：0";
                label_TotalMon.Text = "合计金额：￥0.00";
            }
            else
            {
                // On failure the grid, the totals and _listtalon are kept, so the user can correct
                // the entries and save again.
                alLoadingProgress1.Visible = false;
                alLoadingProgress1.Stop();
                MessageBox.Show("保存失败");
                Bak = false;
            }
        }
        #endregion

        #region 选中取消
        /// <summary>
        /// 选中取消
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            // With no current row there is nothing to remove, and the totals are left untouched.
            if (dataGridView1.CurrentRow == null)
                return;
            // Totals are rebuilt from the remaining rows rather than adjusted by the removed row.
            TotalNumber = 0;
            TotalMoney = 0;
            dataGridView1.Rows.Remove(dataGridView1.CurrentRow);
            foreach (DataGridViewRow dgr in dataGridView1.Rows)
            {
                TotalMoney += decimal.Parse(dgr.Cells["Column_Money"].Value.ToString().Substring(1));
                // The quantity is read through FormattedValue, while the amount is read through
                // Value. Both must parse after the edit handlers have run.
                TotalNumber += int.Parse(dgr.Cells["Column_Number"].FormattedValue.ToString());
            }
            label_TotalNum.Text = "合计数量：" + TotalNumber.ToString();
            label_TotalMon.Text = "合计金额：" + TotalMoney.ToString("￥0.00");

            // Row colours are reapplied because removal shifts the indexes that decide the
            // alternation.
            foreach (DataGridViewRow d in dataGridView1.Rows)
            {
                // Odd row indexes get one tint and even ones the other. This follows the order of
                // the rows after the removal.
                if (d.Index % 2 != 0)
                {
                    d.DefaultCellStyle.BackColor = Color.FromArgb(255, 250, 255);
                }
                else
                {
                    d.DefaultCellStyle.BackColor = Color.FromArgb(250, 255, 255);
                }
            }
        }
        #endregion

        #region 退出
        /// <summary>
        /// Closes the form without saving anything.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 重载操作
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FormReturnfactory_Load(object sender, EventArgs e)
        {
            // Applies the program-wide colour to the toolbar.
            alLuckToolStrip1.BackColor = Program.BackColor;
            // Price and amount are editable only when SystemArguments.PurPrice_Mod is set. Quantity
            // always stays editable.
            dataGridView1.Columns["Column_PurPrice"].ReadOnly = !SystemArguments.PurPrice_Mod;
            dataGridView1.Columns["Column_Money"].ReadOnly = !SystemArguments.PurPrice_Mod;
            // Fills the supplier list. Load_Code depends on this list being filled first.
            new Supply().ComboSupply(comboBox_Supply, false);
            // The grid takes input filters as a table from column name to value. The price and
            // amount columns share one value, and the quantity column has another.
            Hashtable ht = new Hashtable();
            ht.Add("Column_PurPrice", 0);
            ht.Add("Column_Money", 0);
            ht.Add("Column_Number", 1);
            dataGridView1.ColumnInputFilters = ht;
            // The title is the company name followed by the fixed text. It is centred again each
            // time the form is resized.
            label_Title.Text = SystemArguments.Company + "采购退货单";
            this.Text = "采购退货";
            // Runs after ComboSupply has filled the list, so that the SelectedValue set for a
            // saved return matches an existing item.
            Load_Code();
        }

        /// <summary>
        /// Resets both totals and then takes one of two branches. A saved return fills the grid
        /// from the database and disables editing. A new return clears the grid, generates a code
        /// and enables editing.
        /// </summary>
        void Load_Code()
        {
            TotalMoney = 0;
            TotalNumber = 0;
            // A non-empty code opens a saved return. It is loaded through GoodsSell and shown
            // read-only.
            if (_code != "")
            {
                // The header row gives the code, the supplier and the remark. Only the first row
                // is read.
                DataTable dt = new GoodsSell().GetSellItem(_code);
                if (dt.Rows.Count > 0)
                {
                    label_Code.Text = dt.Rows[0]["Code"].ToString();
                    comboBox_Supply.SelectedValue = int.Parse(dt.Rows[0]["SupplyID"].ToString());
                    comboBox_Supply.Enabled = false;
                    linkLabel2.Enabled = false;
                    panel_Bottom.Enabled = false;
                    textBox_Remark.Text = dt.Rows[0]["Remark"].ToString();
                }
                else
                {
                    MessageBox.Show("此单据不存在！");
                    // Returns before the goods are read and before the total labels are set, so
                    // the labels keep the text they already had.
                    return;
                }

                dt = new GoodsSell().GetGoodsSellItem(_code);
                foreach (DataRow dr in dt.Rows)
                {
                    // Returned quantities are stored negative and shown positive, and so is their sum.
                    TotalNumber -= int.Parse(dr["Number"].ToString());
                    // Amounts are added as they are stored. Only the quantities have their sign
                    // flipped.
                    TotalMoney += decimal.Parse(dr["Money"].ToString());
                    // The sign flip turns a stored -3 into 3 in the grid. The price and amount
                    // cells get a "￥" prefix, so the later Substring(1) parses still work.
                    dataGridView1.Rows.Add(dr["GoodsID"], dr["GoodsCode"], dr["GoodsName"], dr["BrandName"], dr["ClassName"],
                        "￥" + dr["Price"], "￥" + dr["PurPrice"], int.Parse(dr["Number"].ToString()) * -1, "￥" + dr["Money"]);
                }

                panel_Bottom.Enabled = false;
                dataGridView1.ReadOnly = true;
                toolStripButton_Select.Enabled = false;
                toolStripButton_Del.Enabled = false;
                toolStripButton_Keep.Enabled = false;
                dateTimePicker1.Enabled = false;
            }
            else
            {
                // Clears any rows left from an earlier load, so a new return starts with an empty
                // grid.
                dataGridView1.Rows.Clear();
                dataGridView1.ReadOnly = false;
                // Uses the same "B" plus time-to-the-second code as a successful save.
                label_Code.Text = "B" + DateTime.Now.ToString("yyyyMMddHHmmss");
                panel_Bottom.Enabled = true;
                toolStripButton_Select.Enabled = true;
                toolStripButton_Del.Enabled = true;
                toolStripButton_Keep.Enabled = true;
                panel_Bottom.Enabled = true;
                dateTimePicker1.Enabled = true;
            }
            label_TotalNum.Text = "合计数量：" + TotalNumber;
            // This label takes the raw decimal after "￥" instead of the ￥0.00 format used
            // elsewhere. For example, a total of 0 shows as ￥0, and a total of 12.5 shows as
            // ￥12.5.
            label_TotalMon.Text = "合计金额：￥" + TotalMoney;
        }

        /// <summary>
        /// 改变窗体尺寸事件
        /// </summary>
        private void FormReturnfactory_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the title centred horizontally.
            label_Title.Left = (this.Width - label_Title.Width) / 2;
            // The last column fills the spare width only when the grid is at least 800 wide.
            // Otherwise it is fixed at 100.
            if (dataGridView1.Width >= 800)
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            else
            {
                // The fixed width is set before Fill is turned off, so the column drops straight
                // to 100.
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].Width = 100;
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            }
        }

        /// <summary>
        /// Shared by the remark and goods-code boxes. Enter in either box looks up the text of
        /// textBox_GoodsCode.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the remark box, which routes here too, looks nothing up.
            if (e.KeyChar == '\r' && sender != textBox_Remark)
            {
                // A supplier is required before any code is looked up, just as in the goods
                // picker.
                if (comboBox_Supply.SelectedValue == null)
                {
                    MessageBox.Show("请选择供货商！");
                    return;
                }
                // Selecting the text lets the next scan or entry replace it.
                textBox_GoodsCode.SelectAll();
                // Single quotes are doubled so the code stays one SQL string literal.
                DataTable dt = new Goods().GetGoodsOrderList(" Goods.Code= '" + textBox_GoodsCode.Text.Replace("'", "''") + "'");
                // Exactly one match is required. No match and several matches are both rejected.
                if (dt.Rows.Count != 1)
                {
                    MessageBox.Show("商品编号（条码）输入错误");
                    return;
                }
                else
                {
                    // Unlike DataRow_Add, this path looks goods up with GetGoodsOrderList and also
                    // checks PurNumber.
                    DataRow dr = dt.Rows[0];
                    // Both Number and PurNumber must be at least 1 unless SystemArguments.Number_Neg
                    // allows negative stock.
                    if (int.Parse(dr["Number"].ToString()) < 1 || int.Parse(dr["PurNumber"].ToString()) < 1)
                        if (!SystemArguments.Number_Neg)
                        {
                            MessageBox.Show("商品库存数量不足！");
                            return;
                        }
                    // The unit price uses the same Discount rule as DataRow_Add. For example,
                    // Price 50 with PurPrice 8 under Discount gives 40.
                    DataGridViewRow dgr = null;
                    decimal price = bool.Parse(dr["Discount"].ToString()) ? decimal.Parse(dr["Price"].ToString()) * decimal.Parse(dr["PurPrice"].ToString()) / 10 : decimal.Parse(dr["PurPrice"].ToString());
                    bool found = false;
                    // Searches every row for one with the same hidden id. Only the first match is
                    // updated.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        dgr = dataGridView1.Rows[i];
                        if (dgr.Cells["id"].FormattedValue.ToString() == dr["ID"].ToString())
                        {
                            // Adding one more to an existing row requires the row quantity to stay
                            // below both Number and PurNumber.
                            if (int.Parse(dr["PurNumber"].ToString()) <= int.Parse(dgr.Cells["Column_Number"].Value.ToString()) ||
                                int.Parse(dr["Number"].ToString()) <= int.Parse(dgr.Cells["Column_Number"].Value.ToString()))
                            {
                                if (!SystemArguments.Number_Neg)
                                {
                                    MessageBox.Show("商品库存数量不足！");
                                    return;
                                }
                            }
                            // A duplicate scan adds one unit and one unit price to the existing
                            // row instead of adding a second row.
                            dgr.Cells["Column_Number"].Value = int.Parse(dgr.Cells["Column_Number"].Value.ToString()) + 1;
                            dgr.Cells["Column_Money"].Value = (decimal.Parse(dgr.Cells["Column_Money"].Value.ToString().Substring(1)) + price).ToString("￥0.00");
                            found = true;
                            break;
                        }
                    }
                    // A new row uses the same cell layout as DataRow_Add, with quantity 1 and
                    // amount equal to the unit price.
                    if (!found)
                        dataGridView1.Rows.Add(dr["ID"], dr["Code"], dr["Name"], dr["BrandName"], dr["ClassName"], "￥" + dr["Price"], price.ToString("￥0.00"), 1, price.ToString("￥0.00"));
                    // Totals change by one unit here and are not rebuilt from the grid. A later
                    // edit or removal brings them back in line with the grid.
                    TotalNumber++;
                    TotalMoney = TotalMoney+ price;
                    label_TotalNum.Text = "合计数量：" + TotalNumber.ToString();
                    label_TotalMon.Text = "合计金额：" + TotalMoney.ToString("￥0.00");
                }
            }
        }
        #endregion

        #region 关闭窗体事件
        /// <summary>
        /// Runs on FormClosing and takes no action, so closing neither cancels nor saves.
        /// </summary>
        private void FormReturnfactory_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #endregion

        #region 单数据值编辑时检查有效性
        /// -------------------------
        /// 单数据值编辑时检查有效性
        /// -------------------------
        private bool visding()
        {
            // Checks the cell that was just edited against live stock. When there is no current
            // cell, it returns true without a lookup.
            if (dataGridView1.CurrentCell == null)
                return true;
            DataGridViewCell dgc = dataGridView1.CurrentCell;
            DataGridViewRow dgr = dataGridView1.Rows[dgc.RowIndex];
            // Stock for the goods in the edited row is read fresh from the database on every call.
            DataTable dt = new Goods().GetGoodsList("Goods.ID=" + dgr.Cells["ID"].FormattedValue.ToString());
            // ColumnCount - 2 is Column_Number only in the column order built in
            // InitializeComponent. Reordering the columns moves this check to another column.
            if (!SystemArguments.Number_Neg && dgc.ColumnIndex == dataGridView1.ColumnCount - 2 && int.Parse(dgr.Cells["Column_Number"].Value.ToString()) > int.Parse(dt.Rows[0]["Number"].ToString()))
            {
                MessageBox.Show("库存数量不足！", "");
                // The cell is reset to the grid's OldCellValue and false is returned.
                // dataGridView1_CellEndEdit ignores the result and goes on to rebuild the totals.
                dgc.Value = dataGridView1.OldCellValue;
                return false;
            }
            return true;
        }
        #endregion

        #region 商品数量与金额改变
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Runs first, so a quantity over stock is put back before the totals are rebuilt from
            // the grid.
            visding();
            TotalMoney = 0;
            TotalNumber = 0;
            // The last three columns are Column_PurPrice, Column_Number and Column_Money. Edits to
            // the other columns leave the totals at zero until the next edit.
            if (e.ColumnIndex == dataGridView1.ColumnCount - 3 || e.ColumnIndex == dataGridView1.ColumnCount - 2 ||
                e.ColumnIndex == dataGridView1.ColumnCount - 1)
            {
                // An edited amount decides the unit price. An edited price or quantity decides the
                // amount.
                if (e.ColumnIndex == dataGridView1.ColumnCount - 1)
                {
                    // When the amount is edited, the unit price is derived from it, e.g. ￥90.00 /
                    // 4 = ￥22.50; with a quantity of 0 the price is left as it is.
                    if (int.Parse(dataGridView1.Rows[e.RowIndex].Cells["Column_Number"].FormattedValue.ToString()) != 0)
                    dataGridView1.Rows[e.RowIndex].Cells["Column_PurPrice"].Value = (decimal.Parse(dataGridView1.Rows[e.RowIndex].Cells["Column_Money"].FormattedValue.ToString().Substring(1))
                       / int.Parse(dataGridView1.Rows[e.RowIndex].Cells["Column_Number"].FormattedValue.ToString())).ToString("￥0.00");
                }
                else
                {
                    // When price or quantity is edited, the amount is derived, e.g. ￥12.50 * 3 =
                    // ￥37.50.
                    dataGridView1.Rows[e.RowIndex].Cells["Column_Money"].Value = (decimal.Parse(dataGridView1.Rows[e.RowIndex].Cells["Column_PurPrice"].FormattedValue.ToString().Substring(1))
                       * int.Parse(dataGridView1.Rows[e.RowIndex].Cells["Column_Number"].FormattedValue.ToString())).ToString("￥0.00");
                }
                // Totals are summed again from every row after the edited row has been
                // recalculated.
                foreach (DataGridViewRow dgr in dataGridView1.Rows)
                {
                    TotalNumber += int.Parse(dgr.Cells["Column_Number"].FormattedValue.ToString());
                    TotalMoney += decimal.Parse(dgr.Cells["Column_Money"].FormattedValue.ToString().Substring(1));
                }
                label_TotalNum.Text = "合计数量：" + TotalNumber.ToString();
                label_TotalMon.Text = "合计金额：" + TotalMoney.ToString("￥0.00");
            }
        }
        #endregion

        #region DataGridView单击切换编辑事件
        /// ________________________
        /// DataGridView单击切换编辑事件
        /// ________________________
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A single click enters edit mode on editable cells, so no second click is needed.
            if (e.ColumnIndex >= 0 && !dataGridView1.Columns[e.ColumnIndex].ReadOnly)
                dataGridView1.BeginEdit(true);
        }
        #endregion

        #region 附加信息
        /// <summary>
        /// Opens the extra-documents dialog. Which dialog opens depends on whether this is a new
        /// return or a saved one.
        /// </summary>
        private void toolStripButton_Extra_Click(object sender, EventArgs e)
        {
            // A new return edits the pending attachment list, which comes back through Talon. A
            // saved return only shows its attachments by code.
            if (_code == "")
            {
                // The dialog receives the current pending list and the code that will be saved
                // with it.
                FormSpin_RK_Extra talon = new FormSpin_RK_Extra(_listtalon, label_Code.Text);
                talon.listtalon_click += new TalonListHandler(Talon);
                talon.ShowDialog();
            }
            else
            {
                FormOrder_Extra talon = new FormOrder_Extra(_code);
                talon.ShowDialog();
            }
        }

        /// <summary>
        /// Replaces the whole pending list. Nothing is merged with the earlier list.
        /// </summary>
        private void Talon(List<TalonInfo> listtalon)
        {
            _listtalon = listtalon;
        }
        #endregion

        #region 打印
        /// <summary>
        /// Previewing requires the authority "p5_2_1".
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (!Program.HasAuthority("p5_2_1"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            // The static paging counters are reset so that each preview counts pages from zero.
            ExportPrint._count = 0;
            ExportPrint._rows = 0;
            // A new FormPrint is built for each preview around printDocument1, so
            // PrintDocument1_PrintPage can update the PageCount of this instance.
            print = new FormPrint(printDocument1);
            print.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintDocument1_PrintPage);
            print.ShowDialog();
            // The preview window is disposed as soon as its modal dialog closes.
            print.Dispose();
        }

        private void PrintDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The header lines printed above the grid are the code, the supplier name and the date
            // as yyyy-MM-dd.
            string[] Str = new string[] { ("单  号：" + label_Code.Text), ("供货商：" + comboBox_Supply.Text),
                "发生日期：" +dateTimePicker1.Value.ToString("yyyy-MM-dd")};
            ExportPrint export = new ExportPrint(label_Title.Text, Str);
            // Columns 1–4 and 6–8 are printed, leaving out the hidden id (0) and the sale price
            // (5). doubleWidth must have one width fraction per entry, here summing to 0.95.
            int[] Intcells = new int[] { 1, 2, 3, 4, 6, 7, 8 };
            double[] doubleWidth = new double[] { 0.15, 0.2, 0.1, 0.15, 0.1, 0.1, 0.15};
            string[] End = new string[] { label_TotalNum.Text, label_TotalMon.Text };
            // The footer is the two total labels, printed as they read at the time of printing.
            export.Print(e, dataGridView1, Intcells, doubleWidth, End);
            // The page count comes from the static counter that Print has just advanced.
            print.PageCount = ExportPrint._count;
        }
        #endregion

        #region 导出
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Exporting requires the authority "p5_2_2", which is separate from the print
            // authority.
            if (!Program.HasAuthority("p5_2_2"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            string[] Str = new string[] {"单  号：" + label_Code.Text,
                "供货商：" + comboBox_Supply.Text, "发生日期："+dateTimePicker1.Value.ToString("yyyy-MM-dd")};
            ExportPrint export = new ExportPrint(label_Title.Text, Str);
            // Exports the same seven columns as printing. No widths are given here.
            int[] Intcells = new int[] { 1, 2, 3, 4, 6, 7, 8 }; /*单元格的顺序*/

            // The footer is the two total labels joined by a run of spaces into one line.
            export.Export("采购退货", dataGridView1, Intcells, label_TotalNum.Text + "               " + label_TotalMon.Text);

        }
        #endregion

        /// <summary>
        /// Opens the supplier list. The chosen supplier comes back through frmsupply_celldbclick.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormListSupply frm = new FormListSupply();
            frm.celldbclick += new ComboboxHandler(frmsupply_celldbclick);
            frm.ShowDialog();
        }
        private void frmsupply_celldbclick(string name, int id)
        {
            // The list is reloaded before selecting, so a supplier added in the list form can be
            // chosen.
            new Supply().ComboSupply(comboBox_Supply, false);
            // Selects the supplier by id, so the list must hold that id after the reload above.
            comboBox_Supply.SelectedValue = id;
        }

        private void alLuckToolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Commits any pending cell edit before a toolbar button acts, so CellEndEdit
            // recalculates the row and totals before save, print or export reads the grid.
            dataGridView1.EndEdit();
        }
    }
}
