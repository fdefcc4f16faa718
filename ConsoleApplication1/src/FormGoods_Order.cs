/*
 * Lets the user pick one or more goods. Load fetches the goods list once into _list. When supplyid
 * is above zero, that list holds only goods found in GoodsDeposit rows of Type 0 Deposit records
 * for that supplier. Bind refills the grid from _list in memory by a keyword, so searching never
 * queries again. Double-click or OK joins the selected IDs with commas, raises celldbclick(ids,
 * "Goods") and closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AlSkin.AlForm;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 选择商品：可多选，以 celldbclick(以逗号分隔的商品ID, "Goods") 回传
    /// </summary>
    public class FormGoods_Order : AlBaseForm
    {
        public event GoodsChoiceHandler celldbclick;

        /// <summary>
        /// 供货商ID，大于0时只列出从该供货商进过的商品
        /// </summary>
        public int supplyid = 0;

        /// <summary>
        /// Holds the full unfiltered result; every search filters this table.
        /// </summary>
        private DataTable _list;

        public FormGoods_Order()
        {
            InitializeComponent();
        }

        private void FormGoods_Order_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
            string where = "";
            // Read in Load, so supplyid must be set before the form is shown.
            if (supplyid > 0)
            {
                where = " Goods.ID in (select GoodsDeposit.GoodsID from GoodsDeposit inner join Deposit on Deposit.Code=GoodsDeposit.Code where Deposit.Type=0 and Deposit.SupplyID=" + supplyid + ")";
            }
            _list = new Goods().GetGoodsOrderList(where);
            Bind();
        }

        /// <summary>
        /// 按编号或名称筛选列表
        /// </summary>
        private void Bind()
        {
            // Cleared first so each search replaces the rows instead of appending to them.
            dataGridView1.Rows.Clear();
            string key = textBox1.Text.Trim();
            foreach (DataRow dr in _list.Rows)
            {
                // The match is a case-insensitive substring test on code or name, and an empty key
                // shows every row. For example, key "ab" matches code "XAB1".
                if (key != "" && dr["Code"].ToString().IndexOf(key, StringComparison.OrdinalIgnoreCase) == -1
                    && dr["Name"].ToString().IndexOf(key, StringComparison.OrdinalIgnoreCase) == -1)
                    continue;
                // Values follow the grid's column order, and price is reformatted, so 8.5 becomes
                // ￥8.50.
                dataGridView1.Rows.Add(dr["ID"], dr["Code"], dr["Name"], dr["BrandName"], dr["ClassName"], dr["Unit"], dr["Capacity"],
                    decimal.Parse(dr["Price"].ToString()).ToString("￥0.00"), dr["Number"]);
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            Bind();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Bind();
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header, so double-clicking it selects nothing.
            if (e.RowIndex < 0)
                return;
            Choice();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            Choice();
        }

        /// <summary>
        /// 回传选中行的商品ID并关闭
        /// </summary>
        private void Choice()
        {
            // IDs follow grid row order, not click order; selected rows 3 and 7 give "3,7". With
            // no selection an empty string is still sent.
            string ids = "";
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Selected)
                    ids += ids == "" ? row.Cells["Column_id"].Value.ToString() : "," + row.Cells["Column_id"].Value.ToString();
            }
            if (celldbclick != null)
            {
                celldbclick(ids, "Goods");
            }
            // The form closes whether or not anyone subscribed.
            Close();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region 初始化
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox textBox1;
        private AlSkin.AlControl.AlButton button5;
        private myDataGrid dataGridView1;
        private DataGridViewTextBoxColumn Column_id;
        private DataGridViewTextBoxColumn Column_Code;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Brand;
        private DataGridViewTextBoxColumn Column_Class;
        private DataGridViewTextBoxColumn Column_Unit;
        private DataGridViewTextBoxColumn Column_Capacity;
        private DataGridViewTextBoxColumn Column_Price;
        private DataGridViewTextBoxColumn Column_Number;
        private AlSkin.AlControl.AlButton button_OK;
        private AlSkin.AlControl.AlButton button_Close;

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
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.button5 = new AlSkin.AlControl.AlButton();
            this.dataGridView1 = new myDataGrid();
            this.Column_id = new DataGridViewTextBoxColumn();
            this.Column_Code = new DataGridViewTextBoxColumn();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_Brand = new DataGridViewTextBoxColumn();
            this.Column_Class = new DataGridViewTextBoxColumn();
            this.Column_Unit = new DataGridViewTextBoxColumn();
            this.Column_Capacity = new DataGridViewTextBoxColumn();
            this.Column_Price = new DataGridViewTextBoxColumn();
            this.Column_Number = new DataGridViewTextBoxColumn();
            this.button_OK = new AlSkin.AlControl.AlButton();
            this.button_Close = new AlSkin.AlControl.AlButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(12, 45);
            this.label1.Name = "label1";
            this.label1.Size = new Size(83, 12);
            this.label1.Text = "商品编号\\名称";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(101, 42);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(236, 21);
            this.textBox1.TabIndex = 0;
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            // 
            // button5
            // 
            this.button5.BackColor = Color.Transparent;
            this.button5.BaseColor = Color.Silver;
            this.button5.Cursor = Cursors.Hand;
            this.button5.FlatStyle = FlatStyle.Flat;
            this.button5.Location = new Point(343, 38);
            this.button5.Name = "button5";
            this.button5.Size = new Size(77, 28);
            this.button5.TabIndex = 1;
            this.button5.Text = "查  询";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_id,
                this.Column_Code,
                this.Column_Name,
                this.Column_Brand,
                this.Column_Class,
                this.Column_Unit,
                this.Column_Capacity,
                this.Column_Price,
                this.Column_Number});
            this.dataGridView1.Location = new Point(12, 74);
            this.dataGridView1.MultiSelect = true;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(676, 330);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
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
            this.Column_Name.Width = 120;
            // 
            // Column_Brand
            // 
            this.Column_Brand.HeaderText = "品  牌";
            this.Column_Brand.Name = "Column_Brand";
            this.Column_Brand.Width = 80;
            // 
            // Column_Class
            // 
            this.Column_Class.HeaderText = "商品类别";
            this.Column_Class.Name = "Column_Class";
            this.Column_Class.Width = 80;
            // 
            // Column_Unit
            // 
            this.Column_Unit.HeaderText = "单位";
            this.Column_Unit.Name = "Column_Unit";
            this.Column_Unit.Width = 50;
            // 
            // Column_Capacity
            // 
            this.Column_Capacity.HeaderText = "规格";
            this.Column_Capacity.Name = "Column_Capacity";
            this.Column_Capacity.Width = 70;
            // 
            // Column_Price
            // 
            this.Column_Price.HeaderText = "商品单价";
            this.Column_Price.Name = "Column_Price";
            this.Column_Price.Width = 80;
            // 
            // Column_Number
            // 
            this.Column_Number.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Number.HeaderText = "库存数量";
            this.Column_Number.Name = "Column_Number";
            // 
            // button_OK
            // 
            this.button_OK.BackColor = Color.Transparent;
            this.button_OK.BaseColor = Color.Transparent;
            this.button_OK.Cursor = Cursors.Hand;
            this.button_OK.FlatStyle = FlatStyle.Flat;
            this.button_OK.Location = new Point(230, 414);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(77, 28);
            this.button_OK.TabIndex = 3;
            this.button_OK.Text = "确  定";
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // 
            // button_Close
            // 
            this.button_Close.BackColor = Color.Transparent;
            this.button_Close.BaseColor = Color.Transparent;
            this.button_Close.Cursor = Cursors.Hand;
            this.button_Close.FlatStyle = FlatStyle.Flat;
            this.button_Close.Location = new Point(393, 414);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new Size(77, 28);
            this.button_Close.TabIndex = 4;
            this.button_Close.Text = "关   闭";
            this.button_Close.UseVisualStyleBackColor = false;
            this.button_Close.Click += new EventHandler(this.button_Close_Click);
            // 
            // FormGoods_Order
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(700, 452);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Close);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGoods_Order";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择商品";
            this.Load += new EventHandler(this.FormGoods_Order_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
