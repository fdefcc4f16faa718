/*
 * Supplies the data and actions for the 往来单位 list form through BaseListForm overrides: List loads
 * every unit, Row turns each record into grid cells, SetForm opens FormBetUnitSet for adding or
 * editing, and InUse and Del guard and perform deletion. Only the columns after id and name are
 * declared here.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 往来单位设置：列表，增加、修改(FormBetUnitSet)、删除
    /// </summary>
    public class FormBetUnit : BaseListForm
    {
        private DataGridViewTextBoxColumn Column_Linkmen;
        private DataGridViewTextBoxColumn Column_Phone;
        private DataGridViewTextBoxColumn Column_Address;
        private DataGridViewTextBoxColumn Column_Bank;
        private DataGridViewTextBoxColumn Column_Baccount;
        private DataGridViewTextBoxColumn Column_Balance;

        public FormBetUnit() : base("往来单位", "p1_5")
        {
            InitializeComponent();
        }

        protected override DataTable List()
        {
            return new BetUnit().GetBetUnitList("");
        }

        protected override object[] Row(DataRow row)
        {
            // Values follow the grid column order id, Name, Linkmen, Phone, Address, Bank,
            // Baccount, Balance; the balance is shown as text with a ￥ prefix, e.g. 12.5 becomes
            // "￥12.5".
            return new object[] { row["id"], row["Name"], row["Linkmen"], row["Phone"], row["Address"], row["Bank"], row["Baccount"], "￥" + row["Balance"] };
        }

        protected override Form SetForm(long id)
        {
            // An id of 0 opens an empty form for a new unit; any other id loads that unit's record
            // into the form first.
            FormBetUnitSet frm = id == 0 ? new FormBetUnitSet() : new FormBetUnitSet(new BetUnit().GetBetUnitItem(id));
            // Bind is hooked to the edit form's click event.
            frm.click += new GoodsHandler(Bind);
            return frm;
        }

        // 单据附加的往来单据或付款单里用到的往来单位不能删除
        protected override bool InUse(long id)
        {
            return new BetUnit().DataExists(id);
        }

        protected override bool Del(long id)
        {
            return new BetUnit().Del(id);
        }

        private void InitializeComponent()
        {
            this.Column_Linkmen = new DataGridViewTextBoxColumn();
            this.Column_Phone = new DataGridViewTextBoxColumn();
            this.Column_Address = new DataGridViewTextBoxColumn();
            this.Column_Bank = new DataGridViewTextBoxColumn();
            this.Column_Baccount = new DataGridViewTextBoxColumn();
            this.Column_Balance = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_id,
                this.Column_Name,
                this.Column_Linkmen,
                this.Column_Phone,
                this.Column_Address,
                this.Column_Bank,
                this.Column_Baccount,
                this.Column_Balance});
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "往来单位名称";
            // 
            // Column_Linkmen
            // 
            this.Column_Linkmen.HeaderText = "联系人";
            this.Column_Linkmen.Name = "Column_Linkmen";
            this.Column_Linkmen.Width = 80;
            // 
            // Column_Phone
            // 
            this.Column_Phone.HeaderText = "联系电话";
            this.Column_Phone.Name = "Column_Phone";
            // 
            // Column_Address
            // 
            this.Column_Address.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Address.HeaderText = "联系地址";
            this.Column_Address.Name = "Column_Address";
            // 
            // Column_Bank
            // 
            this.Column_Bank.HeaderText = "开户银行";
            this.Column_Bank.Name = "Column_Bank";
            // 
            // Column_Baccount
            // 
            this.Column_Baccount.HeaderText = "银行账号";
            this.Column_Baccount.Name = "Column_Baccount";
            this.Column_Baccount.Width = 120;
            // 
            // Column_Balance
            // 
            this.Column_Balance.HeaderText = "余额";
            this.Column_Balance.Name = "Column_Balance";
            this.Column_Balance.Width = 80;
            // 
            // FormBetUnit
            // 
            this.Name = "FormBetUnit";
            this.Text = "往来单位设置";
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
