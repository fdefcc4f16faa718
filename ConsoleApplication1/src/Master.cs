/*
 * Operator management form: Bind reloads every operator from SqlDAL.Master into the grid, and add,
 * edit and delete each act through that class and then call Bind again. Editing loads the model by
 * the hidden id column and passes it to MasterMsg, while adding opens MasterMsg empty. Deletion
 * also writes a SummaryLog entry naming the current operator.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 操作员管理
    /// </summary>
    public class Master : BaseNormalForm
    {
        private System.ComponentModel.IContainer components = null;
        private AlSkin.AlControl.AlLuckToolStrip alLuckToolStrip1;
        private ToolStripButton toolStripButton_Add;
        private ToolStripButton toolStripButton_Edit;
        private ToolStripButton toolStripButton_Delete;
        private myDataGrid dataGridView1;
        private DataGridViewTextBoxColumn Column_id;
        private DataGridViewTextBoxColumn Column_Account;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Sex;
        private DataGridViewTextBoxColumn Column_Tel;

        public Master()
        {
            InitializeComponent();
        }

        private void Master_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
            alLuckToolStrip1.BackColor = Program.BackColor;
            Bind();
        }

        /// <summary>
        /// 绑定操作员列表
        /// </summary>
        private void Bind()
        {
            // Rows are cleared first so repeated calls do not duplicate entries; the cell order
            // must match the column order ID, Account, Name, Sex, Tel.
            dataGridView1.Rows.Clear();
            foreach (DataRow dr in new SqlDAL.Master().GetList("").Rows)
            {
                dataGridView1.Rows.Add(dr["ID"], dr["Account"], dr["Name"], dr["Sex"], dr["Tel"]);
            }
        }

        private void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            new MasterMsg().ShowDialog();
            // The grid is rebound after the modal dialog returns, whatever its result.
            Bind();
        }

        private void toolStripButton_Edit_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show("请选择要修改的操作员！");
                return;
            }
            // The id comes from the hidden Column_id cell of the selected row; double-clicking any
            // cell also runs this handler.
            int id = Convert.ToInt32(dataGridView1.CurrentRow.Cells["Column_id"].Value);
            new MasterMsg(new SqlDAL.Master().GetModel(id)).ShowDialog();
            Bind();
        }

        private void toolStripButton_Delete_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show("请选择要删除的操作员！");
                return;
            }
            int id = Convert.ToInt32(dataGridView1.CurrentRow.Cells["Column_id"].Value);
            string account = dataGridView1.CurrentRow.Cells["Column_Account"].Value.ToString();
            // Three guards run in turn: the admin account cannot be deleted, nor can the logged-in
            // operator's own row, and answering No to the confirmation cancels.
            if (account == "admin")
            {
                MessageBox.Show("系统管理员不能删除！");
                return;
            }
            if (id == Program.CurrMaster.ID)
            {
                MessageBox.Show("不能删除当前登录的操作员！");
                return;
            }
            if (MessageBox.Show("确定要删除操作员 " + account + " 吗？", "", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            // The account text was read from the grid beforehand because the log entry needs it
            // and Bind discards the row afterwards.
            new SqlDAL.Master().Delete(id);
            new SummaryLog().Add(new SummaryLogInfo("删除操作员：" + account, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Delete));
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
            this.alLuckToolStrip1 = new AlSkin.AlControl.AlLuckToolStrip();
            this.toolStripButton_Add = new ToolStripButton();
            this.toolStripButton_Edit = new ToolStripButton();
            this.toolStripButton_Delete = new ToolStripButton();
            this.dataGridView1 = new myDataGrid();
            this.Column_id = new DataGridViewTextBoxColumn();
            this.Column_Account = new DataGridViewTextBoxColumn();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_Sex = new DataGridViewTextBoxColumn();
            this.Column_Tel = new DataGridViewTextBoxColumn();
            this.alLuckToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // alLuckToolStrip1
            // 
            this.alLuckToolStrip1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.alLuckToolStrip1.AutoSize = false;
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
            this.toolStripButton_Add.Text = "新增操作员";
            this.toolStripButton_Add.Click += new EventHandler(this.toolStripButton_Add_Click);
            // 
            // toolStripButton_Edit
            // 
            this.toolStripButton_Edit.Name = "toolStripButton_Edit";
            this.toolStripButton_Edit.Text = "修改操作员";
            this.toolStripButton_Edit.Click += new EventHandler(this.toolStripButton_Edit_Click);
            // 
            // toolStripButton_Delete
            // 
            this.toolStripButton_Delete.Name = "toolStripButton_Delete";
            this.toolStripButton_Delete.Text = "删除操作员";
            this.toolStripButton_Delete.Click += new EventHandler(this.toolStripButton_Delete_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.BackgroundColor = SystemColors.ButtonHighlight;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_id,
                this.Column_Account,
                this.Column_Name,
                this.Column_Sex,
                this.Column_Tel});
            this.dataGridView1.Location = new Point(0, 36);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(716, 364);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.toolStripButton_Edit_Click);
            // 
            // Column_id
            // 
            this.Column_id.HeaderText = "id";
            this.Column_id.Name = "Column_id";
            this.Column_id.Visible = false;
            // 
            // Column_Account
            // 
            this.Column_Account.HeaderText = "登录账号";
            this.Column_Account.Name = "Column_Account";
            this.Column_Account.Width = 150;
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "姓  名";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.Width = 150;
            // 
            // Column_Sex
            // 
            this.Column_Sex.HeaderText = "性  别";
            this.Column_Sex.Name = "Column_Sex";
            this.Column_Sex.Width = 80;
            // 
            // Column_Tel
            // 
            this.Column_Tel.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Tel.HeaderText = "联系电话";
            this.Column_Tel.Name = "Column_Tel";
            // 
            // Master
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(717, 400);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.alLuckToolStrip1);
            this.Name = "Master";
            this.ShowInTaskbar = false;
            this.Text = "操作员管理";
            this.Load += new EventHandler(this.Master_Load);
            this.alLuckToolStrip1.ResumeLayout(false);
            this.alLuckToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
