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
    /// 其它入库查询 / 其它出库查询：按日期和单号列出单据，下方显示选中单据的商品
    /// </summary>
    public class FormPeriod : BaseNormalForm
    {
        /// <summary>
        /// 0 其它入库 1 其它出库
        /// </summary>
        int _type;
        int TotalNumber;

        public FormPeriod(int type)
        {
            InitializeComponent();
            _type = type;
            Text = type == 0 ? "其它入库查询" : "其它出库查询";
        }

        private void FormPeriod_Load(object sender, EventArgs e)
        {
            label_Capiont.Text = Funchant.Company + Text;
            dateTimePicker1.Value = DateTime.Now.AddDays(-30);
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
        }

        private void FormPeriod_Shown(object sender, EventArgs e)
        {
            DataSeek();
        }

        private void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            DataSeek();
        }

        void DataSeek()
        {
            dataGridView1.Rows.Clear();
            dataGridView2.Rows.Clear();
            TotalNumber = 0;
            // 结束日期当天整天都算在内
            string where = string.Format("Type={0} and CreateTime>=#{1}# and CreateTime<#{2}# and Code like '%{3}%' order by CreateTime",
                _type, dateTimePicker1.Value.ToString("yyyy-MM-dd"), dateTimePicker2.Value.AddDays(1).ToString("yyyy-MM-dd"), textBox_Code.Text.Replace("'", "''"));
            foreach (DataRow dr in new GoodsPeriod().GetPeriodList(where).Rows)
            {
                dataGridView1.Rows.Add(dr["ID"], dr["Code"], dr["TotalNumber"], dr["CreateTime"], dr["MasterName"], dr["Remark"]);
                TotalNumber += int.Parse(dr["TotalNumber"].ToString());
            }
            label_TotalNumber.Text = "总计数量：" + TotalNumber;
        }

        /// <summary>
        /// 单据商品
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView2.Rows.Clear();
            if (dataGridView1.CurrentRow == null)
                return;
            foreach (DataRow dr in new GoodsPeriod().GetGoodsPeriodItem(dataGridView1.CurrentRow.Cells["Column_Code"].Value.ToString()).Rows)
            {
                dataGridView2.Rows.Add(dr["GoodsCode"], dr["GoodsName"], dr["BrandName"], dr["ClassName"], dr["Unit"], dr["Capacity"], dr["Number"]);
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
        private Label label3;
        private TextBox textBox_Code;
        private myDataGrid dataGridView1;
        private DataGridViewTextBoxColumn Column_id;
        private DataGridViewTextBoxColumn Column_Code;
        private DataGridViewTextBoxColumn Column_Number;
        private DataGridViewTextBoxColumn Column_DateTime;
        private DataGridViewTextBoxColumn Column_Master;
        private DataGridViewTextBoxColumn Column_Remark;
        private myDataGrid dataGridView2;
        private DataGridViewTextBoxColumn Column_GoodsCode;
        private DataGridViewTextBoxColumn Column_GoodsName;
        private DataGridViewTextBoxColumn Column_Brand;
        private DataGridViewTextBoxColumn Column_Class;
        private DataGridViewTextBoxColumn Column_Unit;
        private DataGridViewTextBoxColumn Column_Capacity;
        private DataGridViewTextBoxColumn Column_GoodsNumber;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPeriod));
            this.alLuckToolStrip1 = new AlLuckToolStrip();
            this.toolStripButton_Add = new ToolStripButton();
            this.label_Capiont = new Label();
            this.label1 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.label2 = new Label();
            this.dateTimePicker2 = new DateTimePicker();
            this.label3 = new Label();
            this.textBox_Code = new TextBox();
            this.dataGridView1 = new myDataGrid();
            this.Column_id = new DataGridViewTextBoxColumn();
            this.Column_Code = new DataGridViewTextBoxColumn();
            this.Column_Number = new DataGridViewTextBoxColumn();
            this.Column_DateTime = new DataGridViewTextBoxColumn();
            this.Column_Master = new DataGridViewTextBoxColumn();
            this.Column_Remark = new DataGridViewTextBoxColumn();
            this.dataGridView2 = new myDataGrid();
            this.Column_GoodsCode = new DataGridViewTextBoxColumn();
            this.Column_GoodsName = new DataGridViewTextBoxColumn();
            this.Column_Brand = new DataGridViewTextBoxColumn();
            this.Column_Class = new DataGridViewTextBoxColumn();
            this.Column_Unit = new DataGridViewTextBoxColumn();
            this.Column_Capacity = new DataGridViewTextBoxColumn();
            this.Column_GoodsNumber = new DataGridViewTextBoxColumn();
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
            this.label_Capiont.Text = "其它入库查询";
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
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_id,
                this.Column_Code,
                this.Column_Number,
                this.Column_DateTime,
                this.Column_Master,
                this.Column_Remark});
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
            this.dataGridView2.Location = new Point(1, 316);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.Size = new Size(764, 143);
            this.dataGridView2.TabIndex = 1;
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
            // FormPeriod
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
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_Code);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPeriod";
            this.ShowInTaskbar = false;
            this.Text = "其它入库查询";
            this.Load += new EventHandler(this.FormPeriod_Load);
            this.Shown += new EventHandler(this.FormPeriod_Shown);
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
