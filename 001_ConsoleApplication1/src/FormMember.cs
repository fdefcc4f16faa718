using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AlSkin.AlControl;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 客户设置：列表，增加、修改(FormMemberSet，由本页保存)、删除
    /// </summary>
    public class FormMember : BaseNormalForm
    {
        private IContainer components = null;
        private AlLuckToolStrip alLuckToolStrip1;
        private ToolStripButton toolStripButton_Add;
        private ToolStripButton toolStripButton_Edit;
        private ToolStripButton toolStripButton_Delete;
        private myDataGrid dataGridView1;
        private DataGridViewTextBoxColumn Column_id;
        private DataGridViewTextBoxColumn Column_Code;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Phone;
        private DataGridViewTextBoxColumn Column_Birthday;
        private DataGridViewTextBoxColumn Column_Balance;

        public FormMember()
        {
            InitializeComponent();
        }

        private void Bind()
        {
            dataGridView1.Rows.Clear();
            foreach (DataRow row in new Member().GetMemberList("").Rows)
            {
                dataGridView1.Rows.Add(row["id"], row["Code"], row["Name"], row["Phone"], row["Birthday"], "￥" + row["Balance"]);
            }
        }

        /// <summary>
        /// 保存 FormMemberSet 传回的客户：id 为 0 时新增，否则修改(FormListMember 也用它)
        /// </summary>
        internal static void SaveMember(MemberInfo member, Hashtable hash)
        {
            if (member.id == 0)
            {
                if (!new Member().Add(member, hash))
                {
                    MessageBox.Show("添加失败！");
                    return;
                }
                new SummaryLog().Add(new SummaryLogInfo("添加客户；客户名称：" + member.Name, DateTime.Now, Program.CurrMaster, 0));
                MessageBox.Show("添加成功！");
            }
            else
            {
                if (!new Member().Update(member, hash))
                {
                    MessageBox.Show("修改失败！");
                    return;
                }
                new SummaryLog().Add(new SummaryLogInfo("修改客户；客户名称：" + member.Name, DateTime.Now, Program.CurrMaster, 1));
                MessageBox.Show("修改成功！");
            }
        }

        private void memberset_click(MemberInfo member, Hashtable hash)
        {
            SaveMember(member, hash);
            Bind();
        }

        private void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            if (!Program.inspectAutc("p1_4_1"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            FormMemberSet frm = new FormMemberSet();
            frm.click += new MemberHeandler(memberset_click);
            frm.ShowDialog();
        }

        private void toolStripButton_Edit_Click(object sender, EventArgs e)
        {
            if (!Program.inspectAutc("p1_4_2"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            if (dataGridView1.CurrentRow == null)
                return;
            MemberInfo member = new Member().GetMemberItem(long.Parse(dataGridView1.CurrentRow.Cells["Column_id"].Value.ToString()));
            FormMemberSet frm = new FormMemberSet(member);
            frm.click += new MemberHeandler(memberset_click);
            frm.ShowDialog();
        }

        private void toolStripButton_Delete_Click(object sender, EventArgs e)
        {
            if (!Program.inspectAutc("p1_4_3"))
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
            Member bll = new Member();
            // 销售单据里用到的客户不能删除
            if (bll.DataExists(id))
            {
                MessageBox.Show("此客户已使用，不能删除！");
                return;
            }
            if (!bll.Del(id))
            {
                MessageBox.Show("删除失败！");
                return;
            }
            new SummaryLog().Add(new SummaryLogInfo("删除客户；客户名称：" + name, DateTime.Now, Program.CurrMaster, 2));
            Bind();
            MessageBox.Show("删除成功", "");
        }

        private void FormMember_Load(object sender, EventArgs e)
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
            this.Column_Code = new DataGridViewTextBoxColumn();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_Phone = new DataGridViewTextBoxColumn();
            this.Column_Birthday = new DataGridViewTextBoxColumn();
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
            this.toolStripButton_Add.ToolTipText = "增加客户";
            this.toolStripButton_Add.Click += new EventHandler(this.toolStripButton_Add_Click);
            // 
            // toolStripButton_Edit
            // 
            this.toolStripButton_Edit.Name = "toolStripButton_Edit";
            this.toolStripButton_Edit.Text = "修改";
            this.toolStripButton_Edit.ToolTipText = "修改客户";
            this.toolStripButton_Edit.Click += new EventHandler(this.toolStripButton_Edit_Click);
            // 
            // toolStripButton_Delete
            // 
            this.toolStripButton_Delete.Name = "toolStripButton_Delete";
            this.toolStripButton_Delete.Text = "删除";
            this.toolStripButton_Delete.ToolTipText = "删除客户";
            this.toolStripButton_Delete.Click += new EventHandler(this.toolStripButton_Delete_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_id,
                this.Column_Code,
                this.Column_Name,
                this.Column_Phone,
                this.Column_Birthday,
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
            // Column_Code
            // 
            this.Column_Code.HeaderText = "客户编号";
            this.Column_Code.Name = "Column_Code";
            this.Column_Code.Width = 120;
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "客户名称";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.Width = 120;
            // 
            // Column_Phone
            // 
            this.Column_Phone.HeaderText = "联系电话";
            this.Column_Phone.Name = "Column_Phone";
            this.Column_Phone.Width = 120;
            // 
            // Column_Birthday
            // 
            this.Column_Birthday.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Birthday.DefaultCellStyle.Format = "yyyy-MM-dd";
            this.Column_Birthday.HeaderText = "客户生日";
            this.Column_Birthday.Name = "Column_Birthday";
            // 
            // Column_Balance
            // 
            this.Column_Balance.HeaderText = "应收款";
            this.Column_Balance.Name = "Column_Balance";
            this.Column_Balance.Width = 80;
            // 
            // FormMember
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(717, 400);
            this.Controls.Add(this.alLuckToolStrip1);
            this.Controls.Add(this.dataGridView1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMember";
            this.ShowInTaskbar = false;
            this.Text = "客户设置";
            this.Load += new EventHandler(this.FormMember_Load);
            this.alLuckToolStrip1.ResumeLayout(false);
            this.alLuckToolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
