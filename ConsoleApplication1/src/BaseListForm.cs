/*
 * Base list page for reference records: a toolbar with add, edit and delete above a read-only grid
 * filled from a subclass's DataTable. Each action first checks the permission code autc plus a
 * suffix, _1 for add, _2 for edit and _3 for delete, through Program.HasAuthority. Add and edit
 * open SetForm modally, with id 0 meaning a new record. Delete asks for confirmation and refuses
 * records that InUse reports. It then calls Del, writes a summary log entry and rebinds. Load sets
 * the icon and toolbar colour and calls Bind.
 */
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
    /// 基础资料列表页(客户、供货商、往来单位、员工设置)的基类：工具栏 增加/修改/删除 + 列表。
    /// 子类设置标题和列(Column_id 之后)，给出列表数据、设置窗口和删除，权限为 autc + "_1/_2/_3"。
    /// </summary>
    public abstract class BaseListForm : BaseNormalForm
    {
        private IContainer components = null;
        protected AlLuckToolStrip alLuckToolStrip1;
        protected ToolStripButton toolStripButton_Add;
        protected ToolStripButton toolStripButton_Edit;
        protected ToolStripButton toolStripButton_Delete;
        protected myDataGrid dataGridView1;
        protected DataGridViewTextBoxColumn Column_id;
        protected DataGridViewTextBoxColumn Column_Name;

        /// <summary>
        /// Noun used in the toolbar tooltips, the in-use message and the delete log text.
        /// </summary>
        private readonly string noun;
        private readonly string autc;

        /// <param name="noun">客户、供货商…：工具栏提示和删除的提示、日志里用</param>
        /// <param name="autc">权限码前缀，如 p1_4</param>
        protected BaseListForm(string noun, string autc)
        {
            // noun must be set before InitializeComponent, which builds the tooltips from it;
            // assigned later, the tooltips would read only "增加", "修改" and "删除".
            this.noun = noun;
            this.autc = autc;
            InitializeComponent();
        }

        /// <summary>列表数据</summary>
        protected abstract DataTable List();

        /// <summary>一行数据对应的列值(依列的顺序)</summary>
        protected abstract object[] Row(DataRow row);

        /// <summary>设置窗口：id 为 0 时新增，否则修改此 id 的记录；保存后要刷新列表</summary>
        protected abstract Form SetForm(long id);

        protected abstract bool Del(long id);

        /// <summary>已被单据使用的不能删除</summary>
        protected virtual bool InUse(long id)
        {
            // By default nothing counts as in use, so deletion goes straight on to Del.
            return false;
        }

        protected void Bind()
        {
            dataGridView1.Rows.Clear();
            foreach (DataRow row in List().Rows)
            {
                dataGridView1.Rows.Add(Row(row));
            }
        }

        private void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            if (!Program.HasAuthority(autc + "_1"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            // Id 0 tells SetForm to create a new record rather than edit one.
            SetForm(0).ShowDialog();
        }

        private void toolStripButton_Edit_Click(object sender, EventArgs e)
        {
            if (!Program.HasAuthority(autc + "_2"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            // With no current row the click does nothing; permission is checked first, so a denied
            // user sees the message even with an empty grid.
            if (dataGridView1.CurrentRow == null)
                return;
            SetForm(long.Parse(dataGridView1.CurrentRow.Cells["Column_id"].Value.ToString())).ShowDialog();
        }

        private void toolStripButton_Delete_Click(object sender, EventArgs e)
        {
            if (!Program.HasAuthority(autc + "_3"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            if (dataGridView1.CurrentRow == null)
                return;
            // The in-use check and the delete only run after the user answers Yes.
            if (MessageBox.Show("此操作将不可恢复，是否继续？", "", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            long id = long.Parse(dataGridView1.CurrentRow.Cells["Column_id"].Value.ToString());
            // The name is captured now because Bind later clears the grid rows.
            string name = dataGridView1.CurrentRow.Cells["Column_Name"].Value.ToString();
            if (InUse(id))
            {
                MessageBox.Show("此" + noun + "已使用，不能删除！");
                return;
            }
            // When Del returns false, no log entry is written and the grid is left as it was.
            if (!Del(id))
            {
                MessageBox.Show("删除失败！");
                return;
            }
            // 如 "删除客户；客户名称：王五"(员工的名称列是"员工姓名")
            new SummaryLog().Add(new SummaryLogInfo("删除" + noun + "；" + Column_Name.HeaderText + "：" + name, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Delete));
            // Rebinding reloads the list so the deleted row disappears.
            Bind();
            MessageBox.Show("删除成功", "");
        }

        private void BaseListForm_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            // Only the toolbar takes Program.BackColor; the form keeps the white set in
            // InitializeComponent.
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
            this.toolStripButton_Add.ToolTipText = "增加" + noun;
            this.toolStripButton_Add.Click += new EventHandler(this.toolStripButton_Add_Click);
            // 
            // toolStripButton_Edit
            // 
            this.toolStripButton_Edit.Name = "toolStripButton_Edit";
            this.toolStripButton_Edit.Text = "修改";
            this.toolStripButton_Edit.ToolTipText = "修改" + noun;
            this.toolStripButton_Edit.Click += new EventHandler(this.toolStripButton_Edit_Click);
            // 
            // toolStripButton_Delete
            // 
            this.toolStripButton_Delete.Name = "toolStripButton_Delete";
            this.toolStripButton_Delete.Text = "删除";
            this.toolStripButton_Delete.ToolTipText = "删除" + noun;
            this.toolStripButton_Delete.Click += new EventHandler(this.toolStripButton_Delete_Click);
            // 
            // dataGridView1(列由子类加入)
            // 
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
            // Column_Name(标题由子类设置)
            // 
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.Width = 120;
            // 
            // BaseListForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(717, 400);
            this.Controls.Add(this.alLuckToolStrip1);
            this.Controls.Add(this.dataGridView1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.BaseListForm_Load);
            this.alLuckToolStrip1.ResumeLayout(false);
            this.alLuckToolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
