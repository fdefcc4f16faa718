/*
 * Provides the shared entry page for goods slips. Goods come in from the FormGoods_Order picker or
 * from a code typed and confirmed with Enter, and both paths go through AddGoods, which merges
 * repeats into one row and raises its quantity. Every change to the rows ends in Total, which
 * keeps TotalNumber and the total label matching the grid. Subclasses supply Save and may turn on
 * StockLimited to cap quantities at stock or override NewSlip. The Keep button calls Save, then
 * clears the grid, calls NewSlip and recounts the total.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 其它出入库单(FormGoods_PeriodAdd)与盘点录入(FormInventoryAdd)的共同页面：选择商品或扫条码录入数量、删除、合计、保存。
    /// 子类给出标题、保存和库存限制。
    /// </summary>
    public abstract class FormGoodsEntryBase : BaseNormalForm
    {
        /// <summary>
        /// Sum of the quantity cells as last computed by Total, readable by subclasses when saving.
        /// </summary>
        protected int TotalNumber = 0;

        protected FormGoodsEntryBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 数量不能超过库存(出库且不允许负库存)
        /// </summary>
        protected virtual bool StockLimited
        {
            // False by default, so no quantity check applies unless a subclass overrides it.
            get { return false; }
        }

        /// <summary>
        /// 保存表中的商品(含操作日志)，失败返回 false
        /// </summary>
        protected abstract bool Save();

        /// <summary>
        /// 保存成功后开始新的一单
        /// </summary>
        protected virtual void NewSlip()
        {
        }

        private void FormGoodsEntryBase_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
            alLuckToolStrip1.BackColor = Program.BackColor;
            System.Collections.Hashtable validation = new System.Collections.Hashtable();
            // Sets myDataGrid's input filter for the quantity column only.
            validation.Add("Column_Number", 1);
            dataGridView1.ColumnInputFilters = validation;
        }

        /// <summary>
        /// 选择商品
        /// </summary>
        private void toolStripButton_Select_Click(object sender, EventArgs e)
        {
            FormGoods_Order frmGoodsOrder = new FormGoods_Order();
            // The picker passes comma-separated goods IDs and a type string to DataRow_Add.
            frmGoodsOrder.celldbclick += this.DataRow_Add;
            frmGoodsOrder.ShowDialog();
        }

        private void DataRow_Add(string IDs, string type)
        {
            // An empty selection or a type other than "Goods" is ignored.
            if (IDs == "" || type != "Goods")
                return;
            string no_add = "";//不能添加的编码
            // One query fetches all picked goods; each one goes through AddGoods, and the codes of
            // refused goods are joined, e.g. "A01,B02", into a single message.
            foreach (DataRow dr in new Goods().GetGoodsList(" Goods.ID in (" + IDs + ")").Rows)
            {
                if (!AddGoods(dr))
                    no_add += (no_add == "" ? "" : ",") + dr["Code"];
            }
            if (no_add != "")
                MessageBox.Show("产品：" + no_add + " 的库存不足未能添加。", "");
            Total();
        }

        /// <summary>
        /// 加一件商品，已在表中则数量加一；限制库存时数量不能超过库存
        /// </summary>
        private bool AddGoods(DataRow dr)
        {
            DataGridViewRow row = null;
            // Matches the hidden "id" column against the goods ID across all rows; AddGoods never
            // adds a second row for the same ID.
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                if (r.Cells["id"].Value.ToString() == dr["ID"].ToString())
                    row = r;
            }
            // A new row starts at 1 and an existing row at 3 becomes 4; with StockLimited and
            // stock 3, 4 > 3, so nothing changes and false is returned.
            int number = row == null ? 1 : int.Parse(row.Cells["Column_Number"].Value.ToString()) + 1;
            if (StockLimited && number > int.Parse(dr["Number"].ToString()))
                return false;
            if (row == null)
                dataGridView1.Rows.Add(dr["ID"], dr["Code"], dr["Name"], dr["BrandName"], dr["ClassName"], 1);
            else
                row.Cells["Column_Number"].Value = number;
            return true;
        }

        /// <summary>
        /// 条码回车录入
        /// </summary>
        private void textBox_GoodsCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter triggers a lookup.
            if (e.KeyChar != '\r')
                return;
            // Selecting the text lets the next scan replace it.
            textBox_GoodsCode.SelectAll();
            // Single quotes are doubled so the typed code stays inside one quoted literal.
            DataTable dt = new Goods().GetGoodsList(" Goods.Code='" + textBox_GoodsCode.Text.Replace("'", "''") + "'");
            // Zero matches and several matches are both reported as a wrong code.
            if (dt.Rows.Count != 1)
            {
                MessageBox.Show("商品编号（条码）输入错误");
                return;
            }
            if (!AddGoods(dt.Rows[0]))
            {
                MessageBox.Show("商品库存数量不足！");
                return;
            }
            Total();
        }

        /// <summary>
        /// 删除选中
        /// </summary>
        private void toolStripButton_Del_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
                return;
            dataGridView1.Rows.Remove(dataGridView1.CurrentRow);
            Total();
        }

        /// <summary>
        /// 修改数量：限制库存时不能超过库存
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
            // The edited quantity is compared with GoodsStock.StockNumber for the row's ID; if it
            // exceeds stock, the grid's OldCellValue is put back.
            if (StockLimited && int.Parse(row.Cells["Column_Number"].Value.ToString()) > new GoodsStock().StockNumber(int.Parse(row.Cells["id"].Value.ToString())))
            {
                MessageBox.Show("库存数量不足！", "");
                row.Cells["Column_Number"].Value = dataGridView1.OldCellValue;
            }
            Total();
        }

        private void Total()
        {
            TotalNumber = 0;
            foreach (DataGridViewRow row in dataGridView1.Rows)
                TotalNumber += int.Parse(row.Cells["Column_Number"].Value.ToString());
            label_TotalNum.Text = "合计数量：" + TotalNumber;
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void toolStripButton_Keep_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count <= 0)
            {
                MessageBox.Show("还未选择商品！", "");
                return;
            }
            if (!Save())
            {
                MessageBox.Show("保存失败");
                return;
            }
            MessageBox.Show("保存成功");
            // Rows are cleared only after Save succeeds; then NewSlip resets subclass state and
            // Total brings the count back to 0.
            dataGridView1.Rows.Clear();
            NewSlip();
            Total();
        }

        private void alLuckToolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // 先结束单元格编辑，数量和合计随之更新
            dataGridView1.EndEdit();
        }

        #region Windows 窗体设计器生成的代码

        private IContainer components = null;
        protected Label label_Title;
        private AlSkin.AlControl.AlLuckToolStrip alLuckToolStrip1;
        private ToolStripButton toolStripButton_Select;
        private ToolStripButton toolStripButton_Del;
        protected ToolStripButton toolStripButton_Keep;
        protected myDataGrid dataGridView1;
        /// <summary>
        /// Hidden column named "id", not "Column_id", which AddGoods and CellEndEdit look up by
        /// that name.
        /// </summary>
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn Column_Code;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Brand;
        private DataGridViewTextBoxColumn Column_Class;
        protected DataGridViewTextBoxColumn Column_Number;
        protected Panel panel_Bottom;
        protected Label label1;
        protected TextBox textBox_GoodsCode;
        protected Label label_TotalNum;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormGoodsEntryBase));
            this.label_Title = new Label();
            this.alLuckToolStrip1 = new AlSkin.AlControl.AlLuckToolStrip();
            this.toolStripButton_Select = new ToolStripButton();
            this.toolStripButton_Del = new ToolStripButton();
            this.toolStripButton_Keep = new ToolStripButton();
            this.dataGridView1 = new myDataGrid();
            this.id = new DataGridViewTextBoxColumn();
            this.Column_Code = new DataGridViewTextBoxColumn();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_Brand = new DataGridViewTextBoxColumn();
            this.Column_Class = new DataGridViewTextBoxColumn();
            this.Column_Number = new DataGridViewTextBoxColumn();
            this.panel_Bottom = new Panel();
            this.label1 = new Label();
            this.textBox_GoodsCode = new TextBox();
            this.label_TotalNum = new Label();
            this.alLuckToolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            this.label_Title.Anchor = AnchorStyles.Top;
            this.label_Title.AutoSize = true;
            this.label_Title.BackColor = Color.Transparent;
            this.label_Title.Font = new Font("微软雅黑", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label_Title.Location = new Point(380, 74);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new Size(107, 26);
            this.label_Title.TabIndex = 1011;
            // 
            // alLuckToolStrip1
            // 
            this.alLuckToolStrip1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.alLuckToolStrip1.AutoSize = false;
            this.alLuckToolStrip1.BackColor = Color.Cornsilk;
            this.alLuckToolStrip1.BorderColor = Color.Black;
            this.alLuckToolStrip1.Dock = DockStyle.None;
            this.alLuckToolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton_Select,
                this.toolStripButton_Del,
                this.toolStripButton_Keep});
            this.alLuckToolStrip1.Location = new Point(0, 0);
            this.alLuckToolStrip1.Name = "alLuckToolStrip1";
            this.alLuckToolStrip1.OverColor = Color.FromArgb(190, 208, 153);
            this.alLuckToolStrip1.OverShadeColor = Color.FromArgb(105, 152, 36);
            this.alLuckToolStrip1.RenderMode = ToolStripRenderMode.System;
            this.alLuckToolStrip1.Size = new Size(864, 32);
            this.alLuckToolStrip1.TabIndex = 1006;
            this.alLuckToolStrip1.Text = "alLuckToolStrip1";
            this.alLuckToolStrip1.ItemClicked += new ToolStripItemClickedEventHandler(this.alLuckToolStrip1_ItemClicked);
            // 
            // toolStripButton_Select
            // 
            this.toolStripButton_Select.Font = new Font("新宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.toolStripButton_Select.Image = ((Image)(resources.GetObject("toolStripButton_Select.Image")));
            this.toolStripButton_Select.ImageTransparentColor = Color.Magenta;
            this.toolStripButton_Select.Name = "toolStripButton_Select";
            this.toolStripButton_Select.Size = new Size(73, 29);
            this.toolStripButton_Select.Text = "选择商品";
            this.toolStripButton_Select.Click += new EventHandler(this.toolStripButton_Select_Click);
            // 
            // toolStripButton_Del
            // 
            this.toolStripButton_Del.Font = new Font("新宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.toolStripButton_Del.Image = ((Image)(resources.GetObject("toolStripButton_Del.Image")));
            this.toolStripButton_Del.ImageTransparentColor = Color.Magenta;
            this.toolStripButton_Del.Name = "toolStripButton_Del";
            this.toolStripButton_Del.Size = new Size(73, 29);
            this.toolStripButton_Del.Text = "删除选中";
            this.toolStripButton_Del.Click += new EventHandler(this.toolStripButton_Del_Click);
            // 
            // toolStripButton_Keep
            // 
            this.toolStripButton_Keep.Font = new Font("新宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.toolStripButton_Keep.Image = ((Image)(resources.GetObject("toolStripButton_Keep.Image")));
            this.toolStripButton_Keep.ImageTransparentColor = Color.Magenta;
            this.toolStripButton_Keep.Name = "toolStripButton_Keep";
            this.toolStripButton_Keep.Size = new Size(73, 29);
            this.toolStripButton_Keep.Text = "保存单据";
            this.toolStripButton_Keep.Click += new EventHandler(this.toolStripButton_Keep_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.id,
                this.Column_Code,
                this.Column_Name,
                this.Column_Brand,
                this.Column_Class,
                this.Column_Number});
            this.dataGridView1.Location = new Point(0, 122);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(864, 349);
            this.dataGridView1.TabIndex = 19;
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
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
            // Column_Number
            // 
            this.Column_Number.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Number.HeaderText = "数量";
            this.Column_Number.Name = "Column_Number";
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel_Bottom.BackColor = Color.CornflowerBlue;
            this.panel_Bottom.Controls.Add(this.textBox_GoodsCode);
            this.panel_Bottom.Controls.Add(this.label_TotalNum);
            this.panel_Bottom.Controls.Add(this.label1);
            this.panel_Bottom.Location = new Point(0, 472);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new Size(864, 36);
            this.panel_Bottom.TabIndex = 1012;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(95, 12);
            this.label1.TabIndex = 1008;
            this.label1.Text = "商品编号/条码：";
            // 
            // textBox_GoodsCode
            // 
            this.textBox_GoodsCode.Location = new Point(105, 8);
            this.textBox_GoodsCode.Name = "textBox_GoodsCode";
            this.textBox_GoodsCode.Size = new Size(206, 21);
            this.textBox_GoodsCode.TabIndex = 1010;
            this.textBox_GoodsCode.KeyPress += new KeyPressEventHandler(this.textBox_GoodsCode_KeyPress);
            // 
            // label_TotalNum
            // 
            this.label_TotalNum.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label_TotalNum.AutoSize = true;
            this.label_TotalNum.Location = new Point(726, 12);
            this.label_TotalNum.Name = "label_TotalNum";
            this.label_TotalNum.Size = new Size(71, 12);
            this.label_TotalNum.TabIndex = 20;
            this.label_TotalNum.Text = "合计数量：0";
            // 
            // FormGoodsEntryBase
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(862, 506);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.alLuckToolStrip1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel_Bottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGoodsEntryBase";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.FormGoodsEntryBase_Load);
            this.alLuckToolStrip1.ResumeLayout(false);
            this.alLuckToolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
