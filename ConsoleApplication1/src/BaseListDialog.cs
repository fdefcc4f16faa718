/*
 * Shows a picker list of rows built from a subclass's DataTable and hands the chosen row's name
 * and id to a callback, then closes. On Load the form takes the program icon and back colour and
 * calls Bind, which turns each DataRow into grid values through Row. Subclasses call Pick from
 * their own grid events. The Add button checks the constructor's permission code before showing
 * AddForm modally.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AlSkin.AlForm;
using AlSkin.AlControl;

namespace ConsoleApplication1
{
    /// <summary>
    /// 选择客户、供货商、员工的窗口的基类：列表，选中一行(Pick)回传名称和 id 并关闭；"新增"按钮打开设置窗口。
    /// 子类设置标题、说明、按钮文字和列，给出列表数据和设置窗口，新增的权限码由构造传入。
    /// </summary>
    public abstract class BaseListDialog : AlBaseForm
    {
        private IContainer components = null;
        protected myDataGrid dataGridView1;
        protected DataGridViewTextBoxColumn Column_id;
        protected DataGridViewTextBoxColumn Column_Name;
        protected DataGridViewTextBoxColumn Column_Phone;
        protected AlButton button_Add;
        protected AlButton button_Close;
        protected Label label1;

        /// <summary>
        /// Permission code passed unchanged to Program.HasAuthority before AddForm is shown.
        /// </summary>
        private readonly string autcAdd;

        protected BaseListDialog(string autcAdd)
        {
            this.autcAdd = autcAdd;
            InitializeComponent();
        }

        /// <summary>列表数据</summary>
        protected abstract DataTable List();

        /// <summary>一行数据对应的列值(依列的顺序)</summary>
        protected abstract object[] Row(DataRow row);

        /// <summary>新增用的设置窗口，保存后要刷新列表</summary>
        protected abstract Form AddForm();

        protected void Bind()
        {
            // Clearing first lets Bind run again after an add without duplicating rows.
            dataGridView1.Rows.Clear();
            foreach (DataRow row in List().Rows)
            {
                dataGridView1.Rows.Add(Row(row));
            }
        }

        /// <summary>把第 rowIndex 行的名称和 id 交给 chosen 并关闭</summary>
        protected void Pick(int rowIndex, ComboboxHandler chosen)
        {
            // A negative index, as a header click gives, is ignored and the dialog stays open.
            if (rowIndex < 0)
                return;
            DataGridViewRow row = dataGridView1.Rows[rowIndex];
            if (chosen != null)
                chosen(row.Cells["Column_Name"].Value.ToString(), int.Parse(row.Cells["Column_id"].Value.ToString()));
            // The dialog closes even when chosen is null.
            this.Close();
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            if (!Program.HasAuthority(autcAdd))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            AddForm().ShowDialog();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BaseListDialog_Load(object sender, EventArgs e)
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
            // dataGridView1(列由子类加入)
            // 
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(434, 300);
            this.dataGridView1.TabIndex = 0;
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
            // BaseListDialog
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
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.BaseListDialog_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
