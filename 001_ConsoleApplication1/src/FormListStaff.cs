using System;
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
    /// 选择员工：单击一行回传员工姓名和 id 并关闭；可在此新增员工
    /// </summary>
    public class FormListStaff : AlBaseForm
    {
        private IContainer components = null;
        private myDataGrid dataGridView1;
        private DataGridViewTextBoxColumn Column_id;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Phone;
        private AlButton button_Add;
        private AlButton button_Close;
        private Label label1;

        public event ComboboxHeandler cellclick;

        public FormListStaff()
        {
            InitializeComponent();
        }

        private void Bind()
        {
            dataGridView1.Rows.Clear();
            foreach (DataRow row in new Staff().GetStaffList("").Rows)
            {
                dataGridView1.Rows.Add(row["id"], row["Name"], row["TelePhone"]);
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
            if (cellclick != null)
                cellclick(row.Cells["Column_Name"].Value.ToString(), int.Parse(row.Cells["Column_id"].Value.ToString()));
            this.Close();
        }

        private void button_Add_Click(object sender, EventArgs e)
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

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormListStaff_Load(object sender, EventArgs e)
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
                this.Column_Name,
                this.Column_Phone});
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(434, 300);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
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
            this.label1.Text = "单击选择员工";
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
            this.button_Add.Text = "新增员工";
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
            // FormListStaff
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
            this.Name = "FormListStaff";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择员工";
            this.Load += new EventHandler(this.FormListStaff_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
