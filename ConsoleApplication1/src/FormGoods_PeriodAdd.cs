using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 其它入库单 / 其它出库单
    /// </summary>
    public class FormGoods_PeriodAdd : FormGoodsEntryBase
    {
        /// <summary>
        /// true 其它入库 false 其它出库
        /// </summary>
        bool _in;

        public FormGoods_PeriodAdd(bool _in)
        {
            InitializeComponent();
            // Load, StockLimited and Save all read this flag, so it is set right after the
            // components are built.
            this._in = _in;
            this.Text = _in ? "其它入库单" : "其它出库单";
        }

        private void FormGoods_PeriodAdd_Load(object sender, EventArgs e)
        {
            label_Title.Text = SystemArguments.Company + this.Text;
            // The code is the prefix followed by fourteen digits of local time down to the second.
            label_Code.Text = (_in ? "I" : "O") + DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// 出库时不允许负库存则数量不能超过库存
        /// </summary>
        protected override bool StockLimited
        {
            // Only outgoing slips are limited, and only while the negative-stock setting is off.
            // Incoming slips are never limited.
            get { return !_in && !SystemArguments.Number_Neg; }
        }

        /// <summary>
        /// 保存单据
        /// </summary>
        protected override bool Save()
        {
            List<GoodsPeriodInfo> lines = new List<GoodsPeriodInfo>();
            // Every grid row becomes one line sharing the slip code. The id and quantity cells are
            // parsed from text, so a null or non-numeric cell throws here before anything is
            // written.
            foreach (DataGridViewRow row in dataGridView1.Rows)
                lines.Add(new GoodsPeriodInfo(label_Code.Text, long.Parse(row.Cells["id"].Value.ToString()), int.Parse(row.Cells["Column_Number"].Value.ToString())));
            // Direction is stored as 0 for in and 1 for out, and the header total is the base
            // form's TotalNumber.
            PeriodInfo period = new PeriodInfo(label_Code.Text, Program.CurrMaster.ID, Program.CurrMaster.Name, dateTimePicker1.Value, TotalNumber, _in ? 0 : 1, textBox_Remark.Text);
            // A false result is passed straight back, and no log entry is written.
            if (!new GoodsPeriod().Adds(period, lines))
                return false;
            new SummaryLog().Add(new SummaryLogInfo(this.Text + "；单据号码：" + period.Code, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Add));
            return true;
        }

        protected override void NewSlip()
        {
            textBox_Remark.Text = "";
            // Uses the same format as Load, so each new slip gets a new time-based code.
            label_Code.Text = (_in ? "I" : "O") + DateTime.Now.ToString("yyyyMMddHHmmss");
        }

        #region Windows 窗体设计器生成的代码

        private Panel panel2;
        private Label label4;
        private Label label_Code;
        private Label label2;
        private DateTimePicker dateTimePicker1;
        private Label label3;
        private TextBox textBox_Remark;

        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.label4 = new Label();
            this.label_Code = new Label();
            this.label2 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.label3 = new Label();
            this.textBox_Remark = new TextBox();
            this.panel2.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            this.label_Title.Text = "其它入库单";
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.Controls.Add(this.dateTimePicker1);
            this.panel2.Controls.Add(this.label_Code);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Location = new Point(0, 122);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(864, 54);
            this.panel2.TabIndex = 1014;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(24, 7);
            this.label4.Name = "label4";
            this.label4.Size = new Size(53, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "单  号：";
            // 
            // label_Code
            // 
            this.label_Code.AutoSize = true;
            this.label_Code.BackColor = Color.Transparent;
            this.label_Code.Location = new Point(72, 8);
            this.label_Code.Name = "label_Code";
            this.label_Code.Size = new Size(41, 12);
            this.label_Code.TabIndex = 13;
            this.label_Code.Text = "单  号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(12, 32);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "发生日期：";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new Point(72, 29);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(106, 21);
            this.dateTimePicker1.TabIndex = 1011;
            // 
            // dataGridView1
            // 
            this.dataGridView1.Location = new Point(0, 174);
            this.dataGridView1.Size = new Size(864, 271);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.textBox_Remark);
            this.panel_Bottom.Controls.Add(this.label3);
            this.panel_Bottom.Location = new Point(0, 446);
            this.panel_Bottom.Size = new Size(864, 62);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(50, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 1008;
            this.label3.Text = "备  注：";
            // 
            // textBox_Remark
            // 
            this.textBox_Remark.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox_Remark.Location = new Point(105, 5);
            this.textBox_Remark.Name = "textBox_Remark";
            this.textBox_Remark.Size = new Size(745, 21);
            this.textBox_Remark.TabIndex = 1009;
            // 
            // label1 / textBox_GoodsCode / label_TotalNum 在备注下面一行
            // 
            this.label1.Location = new Point(8, 37);
            this.textBox_GoodsCode.Location = new Point(105, 32);
            this.label_TotalNum.Location = new Point(726, 37);
            // 
            // FormGoods_PeriodAdd
            // 
            this.Controls.Add(this.panel2);
            this.Name = "FormGoods_PeriodAdd";
            this.Text = "其它入库单";
            this.Load += new EventHandler(this.FormGoods_PeriodAdd_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
