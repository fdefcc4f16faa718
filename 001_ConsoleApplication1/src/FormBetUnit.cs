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
    /// 往来单位设置：列表，增加、修改(FormBetUnitSet)、删除
    /// </summary>
    public class FormBetUnit : BaseNormalForm
    {
        private IContainer components = null;
        private AlLuckToolStrip alLuckToolStrip1;
        private ToolStripButton toolStripButton_Add;
        private ToolStripButton toolStripButton_Edit;
        private ToolStripButton toolStripButton_Delete;
        private myDataGrid dataGridView1;
        private DataGridViewTextBoxColumn Column_id;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Linkmen;
        private DataGridViewTextBoxColumn Column_Phone;
        private DataGridViewTextBoxColumn Column_Address;
        private DataGridViewTextBoxColumn Column_Bank;
        private DataGridViewTextBoxColumn Column_Baccount;
        private DataGridViewTextBoxColumn Column_Balance;

        public FormBetUnit()
        {
            InitializeComponent();
        }

        private void Bind()
        {
            dataGridView1.Rows.Clear();
            foreach (DataRow row in new BetUnit().GetBetUnitList("").Rows)
            {
                dataGridView1.Rows.Add(row["id"], row["Name"], row["Linkmen"], row["Phone"], row["Address"], row["Bank"], row["Baccount"], "￥" + row["Balance"]);
            }
        }

        private void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            if (!Program.inspectAutc("p1_5_1"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            FormBetUnitSet frm = new FormBetUnitSet();
            frm.click += new GoodsHeandler(Bind);
            frm.ShowDialog();
        }

        private void toolStripButton_Edit_Click(object sender, EventArgs e)
        {
            if (!Program.inspectAutc("p1_5_2"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            if (dataGridView1.CurrentRow == null)
                return;
            BetUnitInfo supply = new BetUnit().GetBetUnitItem(long.Parse(dataGridView1.CurrentRow.Cells["Column_id"].Value.ToString()));
            FormBetUnitSet frm = new FormBetUnitSet(supply);
            frm.click += new GoodsHeandler(Bind);
            frm.ShowDialog();
        }

        private void toolStripButton_Delete_Click(object sender, EventArgs e)
        {
            if (!Program.inspectAutc("p1_5_3"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            if (dataGridView1.CurrentRow == null)
                return;
            if (MessageBox.Show("此操作将不可恢复，是否继续？", "", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            long id = long.Parse(dataGridView1.CurrentRow.Cells["Column_id"].Value.ToString());
            string name = dataGridView1.CurrentRow.Cells["Column_Name"].Value.ToString();
            BetUnit bll = new BetUnit();
            // 单据附加的往来单据或付款单里用到的往来单位不能删除
            if (bll.DataExists(id))
            {
                MessageBox.Show("此往来单位已使用，不能删除！");
                return;
            }
            if (!bll.Del(id))
            {
                MessageBox.Show("删除失败！");
                return;
            }
            new SummaryLog().Add(new SummaryLogInfo("删除往来单位；往来单位名称：" + name, DateTime.Now, Program.CurrMaster, 2));
            Bind();
            MessageBox.Show("删除成功", "");
        }

        private void FormBetUnit_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.alLuckToolStrip1.BackColor = Program.BackColor;
            Bind();
        }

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
            this.alLuckToolStrip1 = new AlLuckToolStrip();
            this.toolStripButton_Add = new ToolStripButton();
            this.toolStripButton_Edit = new ToolStripButton();
            this.toolStripButton_Delete = new ToolStripButton();
            this.dataGridView1 = new myDataGrid();
            this.Column_id = new DataGridViewTextBoxColumn();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_Linkmen = new DataGridViewTextBoxColumn();
            this.Column_Phone = new DataGridViewTextBoxColumn();
            this.Column_Address = new DataGridViewTextBoxColumn();
            this.Column_Bank = new DataGridViewTextBoxColumn();
            this.Column_Baccount = new DataGridViewTextBoxColumn();
            this.Column_Balance = new DataGridViewTextBoxColumn();
            this.alLuckToolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // alLuckToolStrip1
            // 
            this.alLuckToolStrip1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.alLuckToolStrip1.AutoSize = false;
            this.alLuckToolStrip1.BackColor = Color.Transparent;
            this.alLuckToolStrip1.BorderColor = Color.FromArgb(190, 208, 153);
            this.alLuckToolStrip1.Dock = DockStyle.None;
            this.alLuckToolStrip1.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.alLuckToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.alLuckToolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton_Add,
                this.toolStripButton_Edit,
                this.toolStripButton_Delete});
            this.alLuckToolStrip1.Location = new Point(0, 0);
            this.alLuckToolStrip1.Name = "alLuckToolStrip1";
            this.alLuckToolStrip1.OverColor = Color.FromArgb(190, 208, 153);
            this.alLuckToolStrip1.OverShadeColor = Color.FromArgb(105, 152, 36);
            this.alLuckToolStrip1.Size = new Size(716, 34);
            this.alLuckToolStrip1.TabIndex = 0;
            // 
            // toolStripButton_Add
            // 
            this.toolStripButton_Add.Name = "toolStripButton_Add";
            this.toolStripButton_Add.Text = "增加";
            this.toolStripButton_Add.ToolTipText = "增加往来单位";
            this.toolStripButton_Add.Click += new EventHandler(this.toolStripButton_Add_Click);
            // 
            // toolStripButton_Edit
            // 
            this.toolStripButton_Edit.Name = "toolStripButton_Edit";
            this.toolStripButton_Edit.Text = "修改";
            this.toolStripButton_Edit.ToolTipText = "修改往来单位";
            this.toolStripButton_Edit.Click += new EventHandler(this.toolStripButton_Edit_Click);
            // 
            // toolStripButton_Delete
            // 
            this.toolStripButton_Delete.Name = "toolStripButton_Delete";
            this.toolStripButton_Delete.Text = "删除";
            this.toolStripButton_Delete.ToolTipText = "删除往来单位";
            this.toolStripButton_Delete.Click += new EventHandler(this.toolStripButton_Delete_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_id,
                this.Column_Name,
                this.Column_Linkmen,
                this.Column_Phone,
                this.Column_Address,
                this.Column_Bank,
                this.Column_Baccount,
                this.Column_Balance});
            this.dataGridView1.Location = new Point(0, 36);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(716, 364);
            this.dataGridView1.TabIndex = 1;
            // 
            // Column_id
            // 
            this.Column_id.HeaderText = "id";
            this.Column_id.Name = "Column_id";
            this.Column_id.Visible = false;
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "往来单位名称";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.Width = 120;
            // 
            // Column_Linkmen
            // 
            this.Column_Linkmen.HeaderText = "联系人";
            this.Column_Linkmen.Name = "Column_Linkmen";
            this.Column_Linkmen.Width = 80;
            // 
            // Column_Phone
            // 
            this.Column_Phone.HeaderText = "联系电话";
            this.Column_Phone.Name = "Column_Phone";
            // 
            // Column_Address
            // 
            this.Column_Address.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Address.HeaderText = "联系地址";
            this.Column_Address.Name = "Column_Address";
            // 
            // Column_Bank
            // 
            this.Column_Bank.HeaderText = "开户银行";
            this.Column_Bank.Name = "Column_Bank";
            // 
            // Column_Baccount
            // 
            this.Column_Baccount.HeaderText = "银行账号";
            this.Column_Baccount.Name = "Column_Baccount";
            this.Column_Baccount.Width = 120;
            // 
            // Column_Balance
            // 
            this.Column_Balance.HeaderText = "余额";
            this.Column_Balance.Name = "Column_Balance";
            this.Column_Balance.Width = 80;
            // 
            // FormBetUnit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(717, 400);
            this.Controls.Add(this.alLuckToolStrip1);
            this.Controls.Add(this.dataGridView1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBetUnit";
            this.ShowInTaskbar = false;
            this.Text = "往来单位设置";
            this.Load += new EventHandler(this.FormBetUnit_Load);
            this.alLuckToolStrip1.ResumeLayout(false);
            this.alLuckToolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
