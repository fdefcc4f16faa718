using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AlSkin.AlForm;
using AlSkin.AlControl;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 选择客户：双击一行回传客户名称和 id 并关闭；可在此新增客户
    /// </summary>
    public class FormListMember : AlBaseForm
    {
        private IContainer components = null;
        private myDataGrid dataGridView1;
        private DataGridViewTextBoxColumn Column_id;
        private DataGridViewTextBoxColumn Column_Code;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Phone;
        private AlButton button_Add;
        private AlButton button_Close;
        private Label label1;

        public event ComboboxHeandler celldbclick;

        public FormListMember()
        {
            InitializeComponent();
        }

        private void Bind()
        {
            dataGridView1.Rows.Clear();
            foreach (DataRow row in new Member().GetMemberList("").Rows)
            {
                dataGridView1.Rows.Add(row["id"], row["Code"], row["Name"], row["Phone"]);
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
            if (celldbclick != null)
                celldbclick(row.Cells["Column_Name"].Value.ToString(), int.Parse(row.Cells["Column_id"].Value.ToString()));
            this.Close();
        }

        private void button_Add_Click(object sender, EventArgs e)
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

        private void memberset_click(MemberInfo member, Hashtable hash)
        {
            FormMember.SaveMember(member, hash);
            Bind();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormListMember_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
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
            this.dataGridView1 = new myDataGrid();
            this.Column_id = new DataGridViewTextBoxColumn();
            this.Column_Code = new DataGridViewTextBoxColumn();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_Phone = new DataGridViewTextBoxColumn();
            this.button_Add = new AlButton();
            this.button_Close = new AlButton();
            this.label1 = new Label();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_id,
                this.Column_Code,
                this.Column_Name,
                this.Column_Phone});
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(434, 300);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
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
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "客户名称";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.Width = 150;
            // 
            // Column_Phone
            // 
            this.Column_Phone.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Phone.HeaderText = "联系电话";
            this.Column_Phone.Name = "Column_Phone";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(12, 316);
            this.label1.Name = "label1";
            this.label1.Text = "双击选择客户";
            // 
            // button_Add
            // 
            this.button_Add.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_Add.BackColor = Color.Transparent;
            this.button_Add.Cursor = Cursors.Hand;
            this.button_Add.FlatStyle = FlatStyle.Flat;
            this.button_Add.Location = new Point(260, 308);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new Size(77, 28);
            this.button_Add.TabIndex = 1;
            this.button_Add.Text = "新增客户";
            this.button_Add.UseVisualStyleBackColor = false;
            this.button_Add.Click += new EventHandler(this.button_Add_Click);
            // 
            // button_Close
            // 
            this.button_Close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_Close.BackColor = Color.Transparent;
            this.button_Close.Cursor = Cursors.Hand;
            this.button_Close.FlatStyle = FlatStyle.Flat;
            this.button_Close.Location = new Point(345, 308);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new Size(77, 28);
            this.button_Close.TabIndex = 2;
            this.button_Close.Text = "关  闭";
            this.button_Close.UseVisualStyleBackColor = false;
            this.button_Close.Click += new EventHandler(this.button_Close_Click);
            // 
            // FormListMember
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(434, 345);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_Add);
            this.Controls.Add(this.button_Close);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormListMember";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择客户";
            this.Load += new EventHandler(this.FormListMember_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
