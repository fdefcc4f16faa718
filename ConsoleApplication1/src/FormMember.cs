/*
 * Customer settings list on BaseListForm. List and Row fill the grid. SetForm opens FormMemberSet
 * either blank or loaded with an existing customer. InUse and Del let the base form check for and
 * remove a customer. Whatever FormMemberSet raises goes through SaveMember and then Bind.
 * SaveMember is internal static so the customer picker can share it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 客户设置：列表，增加、修改(FormMemberSet，由本页保存)、删除
    /// </summary>
    public class FormMember : BaseListForm
    {
        private DataGridViewTextBoxColumn Column_Code;
        private DataGridViewTextBoxColumn Column_Phone;
        private DataGridViewTextBoxColumn Column_Birthday;
        private DataGridViewTextBoxColumn Column_Balance;

        public FormMember() : base("客户", "p1_4")
        {
            InitializeComponent();
        }

        protected override DataTable List()
        {
            return new Member().GetMemberList("");
        }

        protected override object[] Row(DataRow row)
        {
            // The balance becomes text with a ￥ prefix, and the array order follows the six
            // columns added in InitializeComponent.
            return new object[] { row["id"], row["Code"], row["Name"], row["Phone"], row["Birthday"], "￥" + row["Balance"] };
        }

        /// <summary>
        /// 保存 FormMemberSet 传回的客户：id 为 0 时新增，否则修改(FormListMember 也用它)
        /// </summary>
        internal static void SaveMember(MemberInfo member, Hashtable hash)
        {
            // An id of 0 marks a customer not yet stored. Any other id is treated as an update of
            // that record.
            if (member.id == 0)
            {
                // On failure the routine shows a message and returns, so no log entry is written
                // for a failed add.
                if (!new Member().Add(member, hash))
                {
                    MessageBox.Show("添加失败！");
                    return;
                }
                new SummaryLog().Add(new SummaryLogInfo("添加客户；客户名称：" + member.Name, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Add));
                MessageBox.Show("添加成功！");
            }
            else
            {
                // The update path mirrors the add path but logs with the Edit category.
                if (!new Member().Update(member, hash))
                {
                    MessageBox.Show("修改失败！");
                    return;
                }
                new SummaryLog().Add(new SummaryLogInfo("修改客户；客户名称：" + member.Name, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Edit));
                MessageBox.Show("修改成功！");
            }
        }

        private void memberset_click(MemberInfo member, Hashtable hash)
        {
            SaveMember(member, hash);
            // The list is reloaded after every save attempt, whether it succeeded or not.
            Bind();
        }

        protected override Form SetForm(long id)
        {
            // An id of 0 opens an empty form for a new customer. Otherwise the stored record is
            // fetched first and passed in.
            FormMemberSet frm = id == 0 ? new FormMemberSet() : new FormMemberSet(new Member().GetMemberItem(id));
            frm.click += new MemberHandler(memberset_click);
            return frm;
        }

        // 销售单据里用到的客户不能删除
        protected override bool InUse(long id)
        {
            // Member.DataExists decides whether this id is still referenced.
            return new Member().DataExists(id);
        }

        protected override bool Del(long id)
        {
            return new Member().Del(id);
        }

        private void InitializeComponent()
        {
            this.Column_Code = new DataGridViewTextBoxColumn();
            this.Column_Phone = new DataGridViewTextBoxColumn();
            this.Column_Birthday = new DataGridViewTextBoxColumn();
            this.Column_Balance = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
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
            this.Name = "FormMember";
            this.Text = "客户设置";
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
