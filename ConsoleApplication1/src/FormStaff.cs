/*
 * Lists staff members in the shared list grid and gives the list base its data, row layout, edit
 * form and delete call. Each row's values follow the column order set in InitializeComponent: id,
 * name, sex as text, phone, address and remark.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 员工设置：列表，增加、修改(FormStaffSet)、删除
    /// </summary>
    public class FormStaff : BaseListForm
    {
        private DataGridViewTextBoxColumn Column_Sex;
        private DataGridViewTextBoxColumn Column_Phone;
        private DataGridViewTextBoxColumn Column_Address;
        private DataGridViewTextBoxColumn Column_Remark;

        public FormStaff() : base("员工", "p1_3")
        {
            InitializeComponent();
        }

        protected override DataTable List()
        {
            return new Staff().GetStaffList("");
        }

        protected override object[] Row(DataRow row)
        {
            // A stored sex of "1" shows as 女, and any other value, including 0, shows as 男.
            return new object[] { row["id"], row["Name"], row["Sex"].ToString() == "1" ? "女" : "男", row["TelePhone"], row["Address"], row["Remark"] };
        }

        protected override Form SetForm(long id)
        {
            // An id of 0 opens an empty form for a new staff member; any other id loads the stored
            // record first.
            FormStaffSet frm = id == 0 ? new FormStaffSet() : new FormStaffSet(new Staff().GetStaffItem(id));
            frm.click += new GoodsHandler(Bind);
            return frm;
        }

        protected override bool Del(long id)
        {
            return new Staff().Del(id);
        }

        private void InitializeComponent()
        {
            this.Column_Sex = new DataGridViewTextBoxColumn();
            this.Column_Phone = new DataGridViewTextBoxColumn();
            this.Column_Address = new DataGridViewTextBoxColumn();
            this.Column_Remark = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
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
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "员工姓名";
            this.Column_Name.Width = 100;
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
            this.Name = "FormStaff";
            this.Text = "员工设置";
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
