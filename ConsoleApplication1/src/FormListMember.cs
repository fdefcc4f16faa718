/*
 * Customer picker on BaseListDialog. List loads every customer, and Row maps each one into the
 * grid's column order. A double-click passes the row index and celldbclick to Pick. Customers
 * added from here are saved through FormMember.SaveMember, and the list is then rebound.
 */
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 选择客户：双击一行回传客户名称和 id 并关闭；可在此新增客户
    /// </summary>
    public class FormListMember : BaseListDialog
    {
        private DataGridViewTextBoxColumn Column_Code;

        public event ComboboxHandler celldbclick;

        public FormListMember() : base("p1_4_1")
        {
            InitializeComponent();
        }

        protected override DataTable List()
        {
            return new Member().GetMemberList("");
        }

        protected override object[] Row(DataRow row)
        {
            // The array order must match the columns added in InitializeComponent: id, code, name,
            // phone.
            return new object[] { row["id"], row["Code"], row["Name"], row["Phone"] };
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Pick(e.RowIndex, celldbclick);
        }

        protected override Form AddForm()
        {
            FormMemberSet frm = new FormMemberSet();
            frm.click += new MemberHandler(memberset_click);
            return frm;
        }

        private void memberset_click(MemberInfo member, Hashtable hash)
        {
            // Shares the settings page's save routine, so the messages and log entries are the
            // same. Bind runs even when the save failed.
            FormMember.SaveMember(member, hash);
            Bind();
        }

        private void InitializeComponent()
        {
            this.Column_Code = new DataGridViewTextBoxColumn();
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
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // Column_Code
            // 
            this.Column_Code.HeaderText = "客户编号";
            this.Column_Code.Name = "Column_Code";
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "客户名称";
            // 
            // label1
            // 
            this.label1.Text = "双击选择客户";
            // 
            // button_Add
            // 
            this.button_Add.Text = "新增客户";
            // 
            // FormListMember
            // 
            this.Name = "FormListMember";
            this.Text = "选择客户";
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
