/*
 * Staff picker on BaseListDialog. List loads every employee, Row maps each one into id, name and
 * phone, and a single click passes the row to Pick with cellclick. Adding an employee opens
 * FormStaffSet, whose click event reloads the list.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 选择员工：单击一行回传员工姓名和 id 并关闭；可在此新增员工
    /// </summary>
    public class FormListStaff : BaseListDialog
    {
        public event ComboboxHandler cellclick;

        public FormListStaff() : base("p1_3_1")
        {
            InitializeComponent();
        }

        protected override DataTable List()
        {
            return new Staff().GetStaffList("");
        }

        protected override object[] Row(DataRow row)
        {
            // Matches the three columns added in InitializeComponent, in the same order.
            return new object[] { row["id"], row["Name"], row["TelePhone"] };
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            Pick(e.RowIndex, cellclick);
        }

        protected override Form AddForm()
        {
            FormStaffSet frm = new FormStaffSet();
            // Bind is hooked straight to the set form's event, so the grid reloads whenever that
            // event fires.
            frm.click += new GoodsHandler(Bind);
            return frm;
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_id,
                this.Column_Name,
                this.Column_Phone});
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "员工姓名";
            // 
            // label1
            // 
            this.label1.Text = "单击选择员工";
            // 
            // button_Add
            // 
            this.button_Add.Text = "新增员工";
            // 
            // FormListStaff
            // 
            this.Name = "FormListStaff";
            this.Text = "选择员工";
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
