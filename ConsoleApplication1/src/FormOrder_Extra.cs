/*
 * Shows, read-only, the fee lines stored under one document code. The constructor keeps the code,
 * and the Load handler queries the matching rows into a four-column grid. The only other action is
 * closing the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AlSkin.AlControl;
using AlSkin.AlForm;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 附加单据(已保存的单据，只读)
    /// </summary>
    public class FormOrder_Extra : AlBaseForm
    {
        string _code;

        public FormOrder_Extra(string code)
        {
            InitializeComponent();
            // Read only in the Load handler, so the query waits until the form is first shown.
            _code = code;
        }

        private void FormOrder_Extra_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
            DataTable dt = new Talon().GetTalonList(" Talon.Code='" + SQLTJ.Esc(_code) + "'");
            // Money and Pay get a ￥ prefix but no number formatting. No matching rows leaves the
            // grid empty.
            foreach (DataRow dr in dt.Rows)
                dataGridView1.Rows.Add(dr["Name"], dr["BetUnitName"], "￥" + dr["Money"], "￥" + dr["Pay"]);
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region 初始化
        private AlButton button_Close;
        private myDataGrid dataGridView1;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_BetUnit;
        private DataGridViewTextBoxColumn Column_Money;
        private DataGridViewTextBoxColumn Column_Pay;

        private void InitializeComponent()
        {
            this.button_Close = new AlButton();
            this.dataGridView1 = new myDataGrid();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_BetUnit = new DataGridViewTextBoxColumn();
            this.Column_Money = new DataGridViewTextBoxColumn();
            this.Column_Pay = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Column_Name, this.Column_BetUnit, this.Column_Money, this.Column_Pay });
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(477, 220);
            this.Column_Name.HeaderText = "费用名称";
            this.Column_Name.Name = "Column_Name";
            this.Column_BetUnit.HeaderText = "往来单位";
            this.Column_BetUnit.Name = "Column_BetUnit";
            this.Column_Money.HeaderText = "金额";
            this.Column_Money.Name = "Column_Money";
            this.Column_Pay.HeaderText = "已付金额";
            this.Column_Pay.Name = "Column_Pay";
            // 
            // button_Close
            // 
            this.button_Close.BaseColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.button_Close.Cursor = Cursors.Hand;
            this.button_Close.Location = new System.Drawing.Point(416, 242);
            this.button_Close.Size = new System.Drawing.Size(73, 24);
            this.button_Close.Text = "关  闭";
            this.button_Close.Click += new EventHandler(this.button_Close_Click);
            // 
            // FormOrder_Extra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 278);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOrder_Extra";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "附加单据";
            this.Load += new EventHandler(this.FormOrder_Extra_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
