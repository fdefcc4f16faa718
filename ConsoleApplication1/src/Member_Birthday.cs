/*
 * Shows a DataSet of reminder tables one table at a time in a read-only grid, and can hand the
 * listed phone numbers to an SMS form. Load sets the icon and colour and disables the next link
 * when there are fewer than two tables. Shown then binds table 0, which matches _tableindex
 * starting at 0. The previous and next links move _tableindex and call Bind, which clears the grid
 * and sets its layout from the table name. _tab and _tableindex are declared in the designer part
 * and are shared by all the handlers.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using AlSkin.AlControl;
using SqlDAL;
using System.Data.SqlClient;

namespace ConsoleApplication1
{
    public partial class Member_Birthday : AlSkin.AlForm.AlBaseForm
    {
        /// <summary>
        /// tab holds one table per reminder type; each table name selects a layout in Bind, and the
        /// tables are paged through in order.
        /// </summary>
        public Member_Birthday(System.Data.DataSet tab)
        {
            InitializeComponent();
            _tab = tab;
        }

        /// <summary>
        /// Shown fires after Load. With a null or table-less DataSet the grid stays empty and
        /// nothing is bound.
        /// </summary>
        private void Member_Birthday_Shown(object sender, EventArgs e)
        {
            if (_tab == null || _tab.Tables.Count == 0) return;
            Bind(_tab.Tables[0].TableName);
        }

        /// <summary>
        /// Every case sets the visibility of Column_Code, Column_Balance, Column_Phone and
        /// linkLabel_SMS, because the columns are shared across tables and keep whatever the
        /// previously bound table left in them.
        /// </summary>
        private void Bind(string tablename)
        {
            // Rows are cleared before the null check and the switch. A null DataSet or an unknown
            // table name therefore leaves an empty grid.
            dataGridView1.Rows.Clear();

            #region 绑定生日提醒

            if (_tab == null) return;
            // A table name not listed here adds no rows and keeps the previous column layout and
            // label text.
            switch (tablename)
            {
                case "Member_Birthday":
                    dataGridView1.Columns["Column_Balance"].Visible = false;
                    dataGridView1.Columns["Column_Phone"].Visible = true;
                    dataGridView1.Columns["Column_Code"].HeaderText = "会员编号";
                    dataGridView1.Columns["Column_Name"].HeaderText = "会员名称";
                    dataGridView1.Columns["Column_Code"].Visible = true;
                    linkLabel_SMS.Visible = true;

                    label1.Text = "今天过生日的会员：";
                    foreach (DataRow dr in _tab.Tables[tablename].Rows)
                    {
                        // Values are passed in the designer's column order (id, code, name,
                        // balance, phone), so every Add needs exactly five values. "" fills the
                        // hidden balance column.
                        dataGridView1.Rows.Add(dr["ID"], dr["Code"], dr["Name"], "", dr["Phone"]);
                    }
                    break;
                case "GoodsStock"://库存数量不足提示
                    dataGridView1.Columns["Column_Code"].HeaderText = "商品编号";
                    dataGridView1.Columns["Column_Name"].HeaderText = "商品名称";
                    dataGridView1.Columns["Column_Balance"].Visible = true;
                    dataGridView1.Columns["Column_Balance"].HeaderText = "库存数量";
                    dataGridView1.Columns["Column_Phone"].Visible = false;
                    dataGridView1.Columns["Column_Code"].Visible = true;
                    dataGridView1.Columns["Column_Balance"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    linkLabel_SMS.Visible = false;
                    // The label shows the configured SystemArguments.Stock_Number. Which rows
                    // appear depends only on the table's contents.
                    label1.Text = "库存数量不足 " + SystemArguments.Stock_Number + " 的商品：";
                    foreach (DataRow dr in _tab.Tables[tablename].Rows)
                    {
                        // Phone gets "", and the SMS link is hidden for this table.
                        dataGridView1.Rows.Add(dr["ID"], dr["Code"], dr["Name"], dr["Number"], "");
                    }
                    break;
                case "Member_Balance":
                    dataGridView1.Columns["Column_Code"].HeaderText = "会员编号";
                    dataGridView1.Columns["Column_Name"].HeaderText = "会员名称";
                    dataGridView1.Columns["Column_Balance"].Visible = true;
                    dataGridView1.Columns["Column_Code"].Visible = true;
                    dataGridView1.Columns["Column_Balance"].HeaderText = "应收余额";
                    dataGridView1.Columns["Column_Phone"].Visible = true;
                    linkLabel_SMS.Visible = true;

                    // The format string yields, for example, 1500 → "￥1500.00" in the label.
                    label1.Text = "应收款大于 " + SystemArguments.Mem_Receivable.ToString("￥0.00") + " 的会员：";
                    foreach (DataRow dr in _tab.Tables[tablename].Rows)
                    {
                        // Unlike the label, the balance is only concatenated, not formatted: a
                        // stored 12.5 shows as "￥12.5".
                        dataGridView1.Rows.Add(dr["ID"], dr["Code"], dr["Name"], "￥" + dr["Balance"], dr["Phone"]);
                    }
                    break;
                case "Supply_Balance":
                    dataGridView1.Columns["Column_Code"].Visible = false;
                    dataGridView1.Columns["Column_Name"].HeaderText = "供货商名称";
                    dataGridView1.Columns["Column_Balance"].Visible = true;
                    dataGridView1.Columns["Column_Balance"].HeaderText = "应付余额";
                    dataGridView1.Columns["Column_Phone"].Visible = true;
                    linkLabel_SMS.Visible = true;

                    label1.Text = "应付款大于 " + SystemArguments.Supply_Payable.ToString("￥0.00") + " 的供货商：";
                    foreach (DataRow dr in _tab.Tables[tablename].Rows)
                    {
                        // The code column is hidden for suppliers, but "" still fills its slot to
                        // keep five values.
                        dataGridView1.Rows.Add(dr["ID"], "", dr["Name"], "￥" + dr["Balance"], dr["Phone"]);
                    }
                    break;
                case "BetUnit_Balance":
                    dataGridView1.Columns["Column_Code"].Visible = false;
                    dataGridView1.Columns["Column_Name"].HeaderText = "往来单位名称";
                    dataGridView1.Columns["Column_Balance"].Visible = true;
                    dataGridView1.Columns["Column_Balance"].HeaderText = "应付余额";
                    dataGridView1.Columns["Column_Phone"].Visible = true;
                    linkLabel_SMS.Visible = true;
                    label1.Text = "应付款大于 " + SystemArguments.Between_Payable.ToString("￥0.00") + " 的往来单位：";
                    foreach (DataRow dr in _tab.Tables[tablename].Rows)
                    {
                        dataGridView1.Rows.Add(dr["ID"], "", dr["Name"], "￥" + dr["Balance"], dr["Phone"]);
                    }
                    break;
            }
            #endregion
        }

        private void Member_Birthday_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;

            // Previous starts disabled in the designer. With exactly one table, neither paging
            // link is usable.
            if (_tab == null || _tab.Tables.Count <= 1) this.linkLabel_Next.Enabled = false;
        }

        private void alButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Builds one phone number per line from the current grid only, skipping empty phone
            // cells. Rows "A" and "" give "A\n".
            string remindersTxt = "";
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["Column_Phone"].Value.ToString() != "")
                {
                    remindersTxt += row.Cells["Column_Phone"].Value + "\n";
                }
            }
            // The reminder form closes before the SMS form opens, so the two are not shown
            // together.
            Close();
            Program.main.showForm(new SMSTransmit(remindersTxt), true, "p3_4");
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Index moves before Bind, so Bind shows the new table; this link is enabled only when
            // the index is above 0.
            this._tableindex--;
            this.linkLabel_Next.Enabled = true;
            this.Bind(_tab.Tables[_tableindex].TableName);
            if (this._tableindex == 0)
            {
                this.linkLabel2.Enabled = false;
            }
        }

        /// <summary>
        /// Mirror of the previous link: the index moves, then the grid is bound. The link disables
        /// itself on the last table, e.g. with 3 tables once the index reaches 2.
        /// </summary>
        private void linkLabel_Next_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this._tableindex++;
            this.linkLabel2.Enabled = true;
            this.Bind(_tab.Tables[_tableindex].TableName);
            if ((_tab.Tables.Count - 1) == _tableindex)
            {
                this.linkLabel_Next.Enabled = false;
            }
        }

    }
}
