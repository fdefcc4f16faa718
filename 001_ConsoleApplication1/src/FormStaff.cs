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
    /// 员工设置：列表，增加、修改(FormStaffSet)、删除
    /// </summary>
    public class FormStaff : BaseNormalForm
    {
        private IContainer components = null;
        private AlLuckToolStrip alLuckToolStrip1;
        private ToolStripButton toolStripButton_Add;
        private ToolStripButton toolStripButton_Edit;
        private ToolStripButton toolStripButton_Delete;
        private myDataGrid dataGridView1;
        private DataGridViewTextBoxColumn Column_id;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Sex;
        private DataGridViewTextBoxColumn Column_Phone;
        private DataGridViewTextBoxColumn Column_Address;
        private DataGridViewTextBoxColumn Column_Remark;

        public FormStaff()
        {
            InitializeComponent();
        }

        private void Bind()
        {
            dataGridView1.Rows.Clear();
            foreach (DataRow row in new Staff().GetStaffList("").Rows)
            {
                dataGridView1.Rows.Add(row["id"], row["Name"], row["Sex"].ToString() == "1" ? "女" : "男", row["TelePhone"], row["Address"], row["Remark"]);
            }
        }

        private void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            if (!Program.inspectAutc("p1_3_1"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            FormStaffSet frm = new FormStaffSet();
            frm.click += new GoodsHeandler(Bind);
            frm.ShowDialog();
        }

        private void toolStripButton_Edit_Click(object sender, EventArgs e)
        {
            if (!Program.inspectAutc("p1_3_2"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            if (dataGridView1.CurrentRow == null)
                return;
            StaffInfo staff = new Staff().GetStaffItem(long.Parse(dataGridView1.CurrentRow.Cells["Column_id"].Value.ToString()));
            FormStaffSet frm = new FormStaffSet(staff);
            frm.click += new GoodsHeandler(Bind);
            frm.ShowDialog();
        }

        private void toolStripButton_Delete_Click(object sender, EventArgs e)
        {
            if (!Program.inspectAutc("p1_3_3"))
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
            Staff bll = new Staff();
            if (!bll.Del(id))
            {
                MessageBox.Show("删除失败！");
                return;
            }
            new SummaryLog().Add(new SummaryLogInfo("删除员工；员工姓名：" + name, DateTime.Now, Program.CurrMaster, 2));
            Bind();
            MessageBox.Show("删除成功", "");
        }

        private void FormStaff_Load(object sender, EventArgs e)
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
            this.Column_Sex = new DataGridViewTextBoxColumn();
            this.Column_Phone = new DataGridViewTextBoxColumn();
            this.Column_Address = new DataGridViewTextBoxColumn();
            this.Column_Remark = new DataGridViewTextBoxColumn();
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
            this.toolStripButton_Add.ToolTipText = "增加员工";
            this.toolStripButton_Add.Click += new EventHandler(this.toolStripButton_Add_Click);
            // 
            // toolStripButton_Edit
            // 
            this.toolStripButton_Edit.Name = "toolStripButton_Edit";
            this.toolStripButton_Edit.Text = "修改";
            this.toolStripButton_Edit.ToolTipText = "修改员工";
            this.toolStripButton_Edit.Click += new EventHandler(this.toolStripButton_Edit_Click);
            // 
            // toolStripButton_Delete
            // 
            this.toolStripButton_Delete.Name = "toolStripButton_Delete";
            this.toolStripButton_Delete.Text = "删除";
            this.toolStripButton_Delete.ToolTipText = "删除员工";
            this.toolStripButton_Delete.Click += new EventHandler(this.toolStripButton_Delete_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_id,
                this.Column_Name,
                this.Column_Sex,
                this.Column_Phone,
                this.Column_Address,
                this.Column_Remark});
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
            this.Column_Name.HeaderText = "员工姓名";
            this.Column_Name.Name = "Column_Name";
            // 
            // Column_Sex
            // 
            this.Column_Sex.HeaderText = "性别";
            this.Column_Sex.Name = "Column_Sex";
            this.Column_Sex.Width = 60;
            // 
            // Column_Phone
            // 
            this.Column_Phone.HeaderText = "联系电话";
            this.Column_Phone.Name = "Column_Phone";
            this.Column_Phone.Width = 120;
            // 
            // Column_Address
            // 
            this.Column_Address.HeaderText = "家庭住址";
            this.Column_Address.Name = "Column_Address";
            this.Column_Address.Width = 200;
            // 
            // Column_Remark
            // 
            this.Column_Remark.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Remark.HeaderText = "备注";
            this.Column_Remark.Name = "Column_Remark";
            // 
            // FormStaff
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(717, 400);
            this.Controls.Add(this.alLuckToolStrip1);
            this.Controls.Add(this.dataGridView1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStaff";
            this.ShowInTaskbar = false;
            this.Text = "员工设置";
            this.Load += new EventHandler(this.FormStaff_Load);
            this.alLuckToolStrip1.ResumeLayout(false);
            this.alLuckToolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
