/*
 * Reuses the payment query form for receipts. The constructor repoints the field names and
 * relabels and rearranges the inherited controls, and the overrides load customers and query
 * receipt lists and details. Everything else, including DataSeek and the row click, runs from the
 * base class.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 收款流水查询：按日期和客户列出收款单，单击一行显示其结算的单据(FormReportPay 换成收款单，无单位类型)
    /// </summary>
    public class FormReportReceivables : FormReportPay
    {
        /// <summary>
        /// 客户(即基类的单位名称下拉框)
        /// </summary>
        private ComboBox comboBox_Member;

        public FormReportReceivables()
        {
            // These run after the base constructor has built the controls and before Load, so the
            // first DataSeek already uses the receipt columns.
            UnitField = "MemberName";
            DetailMoneyField = "ReceivablesDetailMoney";
            comboBox_Member = comboBox_Supply;
            // The type controls are only taken off the form. Load still sets comboBox_Type's
            // index, but these overrides never read it.
            this.Controls.Remove(this.label3);
            this.Controls.Remove(this.comboBox_Type);
            this.label4.Location = new Point(200, 46);
            this.label4.Text = "客  户";
            this.comboBox_Member.Location = new Point(259, 42);
            this.comboBox_Member.Name = "comboBox_Member";
            this.Column_Code.HeaderText = "收款单号";
            this.Column_Supply.HeaderText = "客户名称";
            this.Column_Supply.Name = "Column_Member";
            this.Column_Money.HeaderText = "收款金额";
            this.Column_DateTime.HeaderText = "收款时间";
            this.Column_PayMoney.HeaderText = "本次收款";
            this.Column_OrderTime.HeaderText = "销售时间";
            this.Name = "FormReportReceivables";
            this.Text = "收款流水查询";
        }

        protected override void BindUnit()
        {
            new Member().ComboMember(comboBox_Member, true);
        }

        protected override DataTable GetList(string from, string to, string unit)
        {
            // Has no UnitType clause, unlike the base query.
            string where = string.Format("Receivables.CreateTime>=#{0}# and Receivables.CreateTime<#{1}#", from, to);
            if (unit != null)
                where += " and Receivables.MemberID=" + unit;
            return new Receivables().GetReceivablesList(where);
        }

        protected override DataTable GetDetail(string code)
        {
            return new Receivables().GetReceivablesDetailList("ReceivablesDetail.ReceivablesCode='" + SQLTJ.Esc(code) + "'");
        }
    }
}
