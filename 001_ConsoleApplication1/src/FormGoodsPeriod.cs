using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AlSkin.AlControl;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 其它入库统计 / 其它出库统计：一段日期内每种商品的数量，下方显示选中商品的出入库记录
    /// </summary>
    public class FormGoodsPeriod : BaseNormalForm
    {
        /// <summary>
        /// 0 其它入库 1 其它出库
        /// </summary>
        int _type;
        int TotalNumber;

        public FormGoodsPeriod(int type)
        {
            InitializeComponent();
            _type = type;
            Text = type == 0 ? "其它入库统计" : "其它出库统计";
        }

        private void FormGoodsPeriod_Load(object sender, EventArgs e)
        {
            label_Capiont.Text = Funchant.Company + Text;
            dateTimePicker1.Value = DateTime.Now.AddDays(-30);
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
        }

        private void FormGoodsPeriod_Shown(object sender, EventArgs e)
        {
            DataSeek();
        }

        private void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            DataSeek();
        }

        /// <summary>
        /// 类型与日期条件(结束日期当天整天都算在内)
        /// </summary>
        string Where()
        {
            return string.Format("Period.Type={0} and Period.CreateTime>=#{1}# and Period.CreateTime<#{2}#",
                _type, dateTimePicker1.Value.ToString("yyyy-MM-dd"), dateTimePicker2.Value.AddDays(1).ToString("yyyy-MM-dd"));
        }

        void DataSeek()
        {
            dataGridView1.Rows.Clear();
            dataGridView2.Rows.Clear();
            TotalNumber = 0;
            foreach (DataRow dr in new GoodsPeriod().GetPeriodGoodsList(Where()).Rows)
            {
                dataGridView1.Rows.Add(dr["ID"], dr["Code"], dr["Name"], "￥" + dr["Price"], dr["TotalNumber"]);
                TotalNumber += int.Parse(dr["TotalNumber"].ToString());
            }
            label_TotalNumber.Text = "总计数量：" + TotalNumber;
        }

        /// <summary>
        /// 商品的出入库记录
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView2.Rows.Clear();
            if (dataGridView1.CurrentRow == null)
                return;
            foreach (DataRow dr in new GoodsPeriod().GetPerGoodsList(" Goods.ID=" + dataGridView1.CurrentRow.Cells["Column_id"].Value + " and " + Where()).Rows)
            {
                dataGridView2.Rows.Add(dr["Code"], dr["CreateTime"], dr["MasterName"], dr["Number"]);
            }
        }

        #region Windows 窗体设计器生成的代码

        private IContainer components = null;
        private AlLuckToolStrip alLuckToolStrip1;
        private ToolStripButton toolStripButton_Add;
        private Label label_Capiont;
        private Label label1;
        private DateTimePicker dateTimePicker1;
        private Label label2;
        private DateTimePicker dateTimePicker2;
        private myDataGrid dataGridView1;
        private DataGridViewTextBoxColumn Column_id;
        private DataGridViewTextBoxColumn Column_Code;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Price;
        private DataGridViewTextBoxColumn Column_Total;
        private DataGridViewTextBoxColumn Column_OrderCode;
        private DataGridViewTextBoxColumn Column_DateTime;
        private DataGridViewTextBoxColumn Column_Master;
        private DataGridViewTextBoxColumn Column_Number;
        private myDataGrid dataGridView2;
        private Panel panel1;
        private Label label_TotalNumber;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormGoodsPeriod));
            this.alLuckToolStrip1 = new AlLuckToolStrip();
            this.toolStripButton_Add = new ToolStripButton();
            this.label_Capiont = new Label();
            this.label1 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.label2 = new Label();
            this.dateTimePicker2 = new DateTimePicker();
            this.dataGridView1 = new myDataGrid();
            this.Column_id = new DataGridViewTextBoxColumn();
            this.Column_Code = new DataGridViewTextBoxColumn();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_Price = new DataGridViewTextBoxColumn();
            this.Column_Total = new DataGridViewTextBoxColumn();
            this.Column_OrderCode = new DataGridViewTextBoxColumn();
            this.Column_DateTime = new DataGridViewTextBoxColumn();
            this.Column_Master = new DataGridViewTextBoxColumn();
            this.Column_Number = new DataGridViewTextBoxColumn();
            this.dataGridView2 = new myDataGrid();
            this.panel1 = new Panel();
            this.label_TotalNumber = new Label();
            this.alLuckToolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // alLuckToolStrip1
            // 
            this.alLuckToolStrip1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.alLuckToolStrip1.AutoSize = false;
            this.alLuckToolStrip1.BackColor = Color.CornflowerBlue;
            this.alLuckToolStrip1.BorderColor = Color.FromArgb(190, 208, 153);
            this.alLuckToolStrip1.Dock = DockStyle.None;
            this.alLuckToolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton_Add});
            this.alLuckToolStrip1.Location = new Point(0, 0);
            this.alLuckToolStrip1.Name = "alLuckToolStrip1";
            this.alLuckToolStrip1.OverColor = Color.FromArgb(190, 208, 153);
            this.alLuckToolStrip1.OverShadeColor = Color.FromArgb(105, 152, 36);
            this.alLuckToolStrip1.RenderMode = ToolStripRenderMode.System;
            this.alLuckToolStrip1.Size = new Size(764, 32);
            this.alLuckToolStrip1.TabIndex = 1007;
            this.alLuckToolStrip1.Text = "alLuckToolStrip1";
            // 
            // toolStripButton_Add
            // 
            this.toolStripButton_Add.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.toolStripButton_Add.Image = ((Image)(resources.GetObject("toolStripButton_Add.Image")));
            this.toolStripButton_Add.ImageTransparentColor = Color.Magenta;
            this.toolStripButton_Add.Name = "toolStripButton_Add";
            this.toolStripButton_Add.Size = new Size(73, 29);
            this.toolStripButton_Add.Text = "查询单据";
            this.toolStripButton_Add.Click += new EventHandler(this.toolStripButton_Add_Click);
            // 
            // label_Capiont
            // 
            this.label_Capiont.Anchor = AnchorStyles.Top;
            this.label_Capiont.AutoSize = true;
            this.label_Capiont.BackColor = Color.Transparent;
            this.label_Capiont.Font = new Font("微软雅黑", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label_Capiont.Location = new Point(327, 60);
            this.label_Capiont.Name = "label_Capiont";
            this.label_Capiont.Size = new Size(120, 26);
            this.label_Capiont.TabIndex = 1008;
            this.label_Capiont.Text = "其它入库统计";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(7, 114);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "开始日期";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new Point(66, 110);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(109, 21);
            this.dateTimePicker1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(195, 114);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "结束日期";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new Point(254, 110);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(109, 21);
            this.dateTimePicker2.TabIndex = 3;
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_id,
                this.Column_Code,
                this.Column_Name,
                this.Column_Price,
                this.Column_Total});
            this.dataGridView1.Location = new Point(1, 140);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new Size(764, 170);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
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
            this.dataGridView2.Location = new Point(1, 316);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.Size = new Size(764, 143);
            this.dataGridView2.TabIndex = 1;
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
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.CornflowerBlue;
            this.panel1.Controls.Add(this.label_TotalNumber);
            this.panel1.Location = new Point(-8, 459);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(772, 39);
            this.panel1.TabIndex = 1009;
            // 
            // label_TotalNumber
            // 
            this.label_TotalNumber.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.label_TotalNumber.AutoSize = true;
            this.label_TotalNumber.BackColor = Color.Transparent;
            this.label_TotalNumber.Location = new Point(640, 11);
            this.label_TotalNumber.Name = "label_TotalNumber";
            this.label_TotalNumber.Size = new Size(65, 12);
            this.label_TotalNumber.TabIndex = 12;
            this.label_TotalNumber.Text = "总计数量：";
            // 
            // FormGoodsPeriod
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Teal;
            this.ClientSize = new Size(763, 496);
            this.Controls.Add(this.label_Capiont);
            this.Controls.Add(this.alLuckToolStrip1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGoodsPeriod";
            this.ShowInTaskbar = false;
            this.Text = "其它入库统计";
            this.Load += new EventHandler(this.FormGoodsPeriod_Load);
            this.Shown += new EventHandler(this.FormGoodsPeriod_Shown);
            this.alLuckToolStrip1.ResumeLayout(false);
            this.alLuckToolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            ((ISupportInitialize)(this.dataGridView2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
