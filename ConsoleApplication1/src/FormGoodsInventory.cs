/*
 * Shows goods with their recorded stock, counted quantity and the difference between them,
 * filtered by a keyword matched against name or code. Bind fills the grid when the form is first
 * shown, when the search button is clicked and when Return is pressed in the text box. Two toolbar
 * buttons, each gated by a permission check, either turn the counts into stock and log it, or
 * delete all count rows after a Yes/No prompt. Each button reloads the grid after a successful
 * change.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using SqlDAL;
namespace ConsoleApplication1
{
    public class FormGoodsInventory : BaseNormalForm
    {
        private IContainer components = null;
        private AlSkin.AlControl.AlButton button5;
        private TextBox textBox1;
        private Label label1;

        public FormGoodsInventory()
        {
            InitializeComponent();
        }
        private myDataGrid dataGridView1;
        private DataGridViewTextBoxColumn Column_id;
        private DataGridViewTextBoxColumn Column_Code;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Brand;
        private DataGridViewTextBoxColumn Column_Price;
        private DataGridViewTextBoxColumn Column_Class;
        private DataGridViewTextBoxColumn Column_Stock;
        private DataGridViewTextBoxColumn Column_InvNumber;
        private DataGridViewTextBoxColumn Column_Surplus;
        private AlSkin.AlControl.AlLuckToolStrip alLuckToolStrip1;
        private ToolStripButton toolStripButton_Add;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton_Edit;
        #region 自定义函数

        private void FormGoodsInventory_Shown(object sender, EventArgs e)
        {
            Bind();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            Bind();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks this form until the supply form is closed.
            FormSupply supplyForm = new FormSupply();
            supplyForm.ShowDialog();
        }

        /// <summary>
        /// 转换为库存按钮
        /// </summary>
        private void button_Add_Click(object sender, EventArgs e)
        {
            // The permission check comes before any database call, so an unauthorised click
            // changes nothing.
            if (!Program.HasAuthority("p7_13_1"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            if (new Inventory().Turn())
            {
                // The log entry is written only after Turn reports success.
                new SummaryLog().Add(new SummaryLogInfo("盘点转换；", DateTime.Now, Program.CurrMaster, 0));
                MessageBox.Show("商品盘点单已成功转换为库存！");
                Bind();
            }
            else
            {
                // On failure no log entry is written and the grid keeps its current rows.
                MessageBox.Show("转换失败！");

            }
        }
        /// <summary>
        /// Rebuilds the grid from the current search text, and is the single refresh path that
        /// every event in this form calls.
        /// </summary>
        private void Bind()
        {
            // Rows are cleared first so each search replaces the list instead of appending to it.
            dataGridView1.Rows.Clear();
            // {0} appears twice so one keyword matches either the name or the code.
            string filter = " Goods.Name like '%{0}%' or Goods.Code like '%{0}%' ";
            // Quotes are doubled so the keyword stays inside the SQL string, and [, % and _ are
            // bracketed so LIKE matches them literally. "[" must be replaced first, or the
            // brackets added for % and _ would be escaped again: "5%_a" becomes "5[%][_]a".
            string keyword = textBox1.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]");
            filter = string.Format(filter, keyword);
            // The filter goes to the query as SQL text, so the keyword reaches it only in escaped
            // form.
            DataTable table = new Inventory().GetInventoryStockList(filter);
            int surplus = 0;
            foreach (DataRow row in table.Rows)
            {
                // Surplus is recorded stock minus counted quantity, so stock 10 with a count of 8
                // gives 2. Both columns must hold integer text, or int.Parse throws.
                surplus = int.Parse(row["StoNumber"].ToString()) - int.Parse(row["InvNumber"].ToString());
                // Values are added by position and must follow the grid's column order.
                dataGridView1.Rows.Add(row["ID"], row["Code"], row["Name"], row["BrandName"], "￥" + row["Price"], row["ClassName"], row["StoNumber"], row["InvNumber"], surplus.ToString());
            }
        }
        #endregion

        private void button_Edit_Click(object sender, EventArgs e)
        {
            if (!Program.HasAuthority("p7_13_2"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            // Choosing No returns before the delete runs, leaving all counts in place.
            if (MessageBox.Show("此操作将清空所有的盘点数据并且不可恢复，是否继续？", "盘点删除", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            // With no WHERE clause this clears every count, not just the rows the current search
            // shows.
            SQLTJ.sql_load("delete from Inventory");
            // The current search is rerun so the grid reflects the emptied count table.
            Bind();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return starts a search, and other keys just edit the keyword.
            if (e.KeyCode == Keys.Return)
            {
                Bind();
            }
        }

        private void FormGoodsInventory_Load(object sender, EventArgs e)
        {
            // The skin colour is applied at Load, replacing the Transparent back colour set in
            // InitializeComponent.
            alLuckToolStrip1.BackColor = Program.BackColor;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, and the base form then
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. The order of the grid columns added here
        /// must match the order of the values Bind passes to Rows.Add, and the hidden id column
        /// comes first.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormGoodsInventory));
            this.dataGridView1 = new myDataGrid();
            this.Column_id = new DataGridViewTextBoxColumn();
            this.Column_Code = new DataGridViewTextBoxColumn();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_Brand = new DataGridViewTextBoxColumn();
            this.Column_Price = new DataGridViewTextBoxColumn();
            this.Column_Class = new DataGridViewTextBoxColumn();
            this.Column_Stock = new DataGridViewTextBoxColumn();
            this.Column_InvNumber = new DataGridViewTextBoxColumn();
            this.Column_Surplus = new DataGridViewTextBoxColumn();
            this.alLuckToolStrip1 = new AlSkin.AlControl.AlLuckToolStrip();
            this.toolStripButton_Add = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButton_Edit = new ToolStripButton();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.button5 = new AlSkin.AlControl.AlButton();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.alLuckToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = Color.AliceBlue;
            alternatingStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            alternatingStyle.SelectionForeColor = Color.Black;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.BackgroundColor = SystemColors.ButtonHighlight;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.CornflowerBlue;
            headerStyle.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeight = 25;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_id,
                this.Column_Code,
                this.Column_Name,
                this.Column_Brand,
                this.Column_Price,
                this.Column_Class,
                this.Column_Stock,
                this.Column_InvNumber,
                this.Column_Surplus});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.LightBlue;
            cellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            cellStyle.SelectionForeColor = Color.Black;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = cellStyle;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new Point(0, 99);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.GradientInactiveCaption;
            rowHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            rowHeaderStyle.SelectionForeColor = Color.FromArgb(0, 0, 192);
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(716, 300);
            this.dataGridView1.TabIndex = 1006;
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
            this.Column_Code.ReadOnly = true;
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "商品名称";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            // 
            // Column_Brand
            // 
            this.Column_Brand.HeaderText = "品  牌";
            this.Column_Brand.Name = "Column_Brand";
            this.Column_Brand.ReadOnly = true;
            this.Column_Brand.Width = 80;
            // 
            // Column_Price
            // 
            this.Column_Price.HeaderText = "商品单价";
            this.Column_Price.Name = "Column_Price";
            this.Column_Price.ReadOnly = true;
            this.Column_Price.Width = 80;
            // 
            // Column_Class
            // 
            this.Column_Class.HeaderText = "商品类别";
            this.Column_Class.Name = "Column_Class";
            this.Column_Class.ReadOnly = true;
            this.Column_Class.Width = 80;
            // 
            // Column_Stock
            // 
            this.Column_Stock.HeaderText = "库存数量";
            this.Column_Stock.Name = "Column_Stock";
            this.Column_Stock.ReadOnly = true;
            this.Column_Stock.Width = 80;
            // 
            // Column_InvNumber
            // 
            this.Column_InvNumber.HeaderText = "盘点数量";
            this.Column_InvNumber.Name = "Column_InvNumber";
            this.Column_InvNumber.Width = 80;
            // 
            // Column_Surplus
            // 
            this.Column_Surplus.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Surplus.HeaderText = "损盈数量";
            this.Column_Surplus.Name = "Column_Surplus";
            // 
            // alLuckToolStrip1
            // 
            this.alLuckToolStrip1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.alLuckToolStrip1.AutoSize = false;
            this.alLuckToolStrip1.BackColor = Color.Transparent;
            this.alLuckToolStrip1.BorderColor = Color.FromArgb(190, 208, 153);
            this.alLuckToolStrip1.Dock = DockStyle.None;
            this.alLuckToolStrip1.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.alLuckToolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton_Add,
                this.toolStripSeparator1,
                this.toolStripButton_Edit});
            this.alLuckToolStrip1.Location = new Point(0, 0);
            this.alLuckToolStrip1.Name = "alLuckToolStrip1";
            this.alLuckToolStrip1.OverColor = Color.FromArgb(190, 208, 153);
            this.alLuckToolStrip1.OverShadeColor = Color.FromArgb(105, 152, 36);
            this.alLuckToolStrip1.Size = new Size(716, 34);
            this.alLuckToolStrip1.TabIndex = 1013;
            this.alLuckToolStrip1.Text = "alLuckToolStrip1";
            // 
            // toolStripButton_Add
            // 
            this.toolStripButton_Add.Image = ((Image)(resources.GetObject("toolStripButton_Add.Image")));
            this.toolStripButton_Add.ImageTransparentColor = Color.Magenta;
            this.toolStripButton_Add.Name = "toolStripButton_Add";
            this.toolStripButton_Add.Size = new Size(94, 31);
            this.toolStripButton_Add.Text = "转换库存";
            this.toolStripButton_Add.ToolTipText = "将所有商品的盘点数量转换为库存数量";
            this.toolStripButton_Add.Click += new EventHandler(this.button_Add_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 34);
            // 
            // toolStripButton_Edit
            // 
            this.toolStripButton_Edit.Image = ((Image)(resources.GetObject("toolStripButton_Edit.Image")));
            this.toolStripButton_Edit.ImageTransparentColor = Color.Magenta;
            this.toolStripButton_Edit.Name = "toolStripButton_Edit";
            this.toolStripButton_Edit.Size = new Size(94, 31);
            this.toolStripButton_Edit.Text = "清空盘点";
            this.toolStripButton_Edit.ToolTipText = "修改供货商";
            this.toolStripButton_Edit.Click += new EventHandler(this.button_Edit_Click);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(98, 60);
            this.label1.Name = "label1";
            this.label1.Size = new Size(83, 12);
            this.label1.TabIndex = 1012;
            this.label1.Text = "商品编号\\名称";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = AnchorStyles.Top;
            this.textBox1.Location = new Point(187, 57);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(236, 21);
            this.textBox1.TabIndex = 1010;
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            // 
            // button5
            // 
            this.button5.Anchor = AnchorStyles.Top;
            this.button5.BackColor = Color.Transparent;
            this.button5.BaseColor = Color.Silver;
            this.button5.Cursor = Cursors.Hand;
            this.button5.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 128, 255);
            this.button5.FlatAppearance.MouseDownBackColor = Color.FromArgb(128, 255, 128);
            this.button5.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 128, 128);
            this.button5.FlatStyle = FlatStyle.Flat;
            this.button5.Location = new Point(429, 52);
            this.button5.Name = "button5";
            this.button5.Size = new Size(77, 28);
            this.button5.TabIndex = 1011;
            this.button5.Text = "查  询";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // FormGoodsInventory
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(717, 400);
            this.Controls.Add(this.alLuckToolStrip1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.dataGridView1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGoodsInventory";
            this.ShowInTaskbar = false;
            this.Text = "盘点亏盈表";
            this.Load += new EventHandler(this.FormGoodsInventory_Load);
            this.Shown += new EventHandler(this.FormGoodsInventory_Shown);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.alLuckToolStrip1.ResumeLayout(false);
            this.alLuckToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
