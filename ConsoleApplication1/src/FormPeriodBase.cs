/*
 * Shows a date-ranged list in the upper grid with a running quantity total, and the detail lines
 * of whichever upper row is clicked in the lower grid. Subclasses supply the rows through
 * GetList/Row and GetLines/LineRow and build their filters with Where. The base class only clears
 * the grids, sums each row's TotalNumber and fills the cells. The query runs once when the form is
 * first shown and again on each press of the toolbar button.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AlSkin.AlControl;

namespace ConsoleApplication1
{
    /// <summary>
    /// 其它出入库查询(FormPeriod)与统计(FormGoodsPeriod)的共同页面：日期段、上表合计数量、单击一行下表显示明细。
    /// 子类给出标题、两表的列和取数。
    /// </summary>
    public abstract class FormPeriodBase : BaseNormalForm
    {
        /// <summary>
        /// 0 其它入库 1 其它出库
        /// </summary>
        protected int _type;
        /// <summary>
        /// Sum of the TotalNumber column over the rows of the last search. It is shown in the
        /// footer label.
        /// </summary>
        int TotalNumber;

        protected FormPeriodBase(int type)
        {
            InitializeComponent();
            _type = type;
        }

        /// <summary>
        /// 上表的单据/商品，每行有 TotalNumber
        /// </summary>
        protected abstract DataTable GetList();
        /// <summary>
        /// Gives the upper grid cells for one list row. The array order must match the columns the
        /// subclass put on dataGridView1.
        /// </summary>
        protected abstract object[] Row(DataRow dr);
        /// <summary>
        /// 上表选中行的明细
        /// </summary>
        protected abstract DataTable GetLines(DataGridViewRow row);
        protected abstract object[] LineRow(DataRow dr);

        /// <summary>
        /// 类型与日期条件(结束日期当天整天都算在内)，prefix 为表名前缀
        /// </summary>
        protected string Where(string prefix)
        {
            // The end bound is midnight of the day after the second picker's date, and the
            // comparison is strict, so every record on the end day counts. ToString("yyyy-MM-dd")
            // drops the time of both pickers. The prefix is pasted directly before the column
            // name, so it must carry its own separator: "Log." gives "Log.Type=0 and
            // Log.CreateTime>=#…#".
            return string.Format("{0}Type={1} and {0}CreateTime>=#{2}# and {0}CreateTime<#{3}#",
                prefix, _type, dateTimePicker1.Value.ToString("yyyy-MM-dd"), dateTimePicker2.Value.AddDays(1).ToString("yyyy-MM-dd"));
        }

        private void FormPeriodBase_Load(object sender, EventArgs e)
        {
            label_Caption.Text = SystemArguments.Company + Text;
            // The default range is the last 30 days up to the second picker's value.
            dateTimePicker1.Value = DateTime.Now.AddDays(-30);
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
        }

        private void FormPeriodBase_Shown(object sender, EventArgs e)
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
            // Reset before summing so repeated searches do not accumulate. An empty or non-integer
            // TotalNumber makes int.Parse throw a FormatException.
            TotalNumber = 0;
            foreach (DataRow dr in GetList().Rows)
            {
                dataGridView1.Rows.Add(Row(dr));
                TotalNumber += int.Parse(dr["TotalNumber"].ToString());
            }
            label_TotalNumber.Text = "总计数量：" + TotalNumber;
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clearing first means that a click with no current row leaves the detail grid empty
            // rather than stale.
            dataGridView2.Rows.Clear();
            if (dataGridView1.CurrentRow == null)
                return;
            // The whole selected grid row is passed on, so the subclass reads whatever key cells
            // it needs from it.
            foreach (DataRow dr in GetLines(dataGridView1.CurrentRow).Rows)
                dataGridView2.Rows.Add(LineRow(dr));
        }

        #region Windows 窗体设计器生成的代码

        private IContainer components = null;
        private AlLuckToolStrip alLuckToolStrip1;
        private ToolStripButton toolStripButton_Add;
        private Label label_Caption;
        private Label label1;
        private DateTimePicker dateTimePicker1;
        private Label label2;
        private DateTimePicker dateTimePicker2;
        protected myDataGrid dataGridView1;
        protected myDataGrid dataGridView2;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPeriodBase));
            this.alLuckToolStrip1 = new AlLuckToolStrip();
            this.toolStripButton_Add = new ToolStripButton();
            this.label_Caption = new Label();
            this.label1 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.label2 = new Label();
            this.dateTimePicker2 = new DateTimePicker();
            this.dataGridView1 = new myDataGrid();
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
            // label_Caption
            // 
            this.label_Caption.Anchor = AnchorStyles.Top;
            this.label_Caption.AutoSize = true;
            this.label_Caption.BackColor = Color.Transparent;
            this.label_Caption.Font = new Font("微软雅黑", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label_Caption.Location = new Point(327, 60);
            this.label_Caption.Name = "label_Caption";
            this.label_Caption.Size = new Size(120, 26);
            this.label_Caption.TabIndex = 1008;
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
            this.dataGridView1.Location = new Point(1, 140);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new Size(764, 170);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // dataGridView2
            // 
            this.dataGridView2.Location = new Point(1, 316);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.Size = new Size(764, 143);
            this.dataGridView2.TabIndex = 1;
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
            // FormPeriodBase
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Teal;
            this.ClientSize = new Size(763, 496);
            this.Controls.Add(this.label_Caption);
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
            this.Name = "FormPeriodBase";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.FormPeriodBase_Load);
            this.Shown += new EventHandler(this.FormPeriodBase_Shown);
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
