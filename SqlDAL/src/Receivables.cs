/*
 * Queries receipt records and saves one receipt together with all its linked changes. The list
 * queries join names onto the rows and add strWhere as raw SQL. Add builds every insert and update
 * as text first, then passes the whole list to SQLTJ.sql_load in one call. That single call covers
 * the receipt, the customer balance, the detail rows and the sales documents.
 */
using System.Data;
using System.Collections.Generic;

namespace SqlDAL
{
    //收款账
    public class Receivables
    {
        public Receivables()
        { }

        //收款账列表
        public DataTable GetReceivablesList(string strWhere)
        {
            // Left joins keep receipts whose MemberID or MasterID has no match; those rows get
            // null names. The parentheses group the first join before the second.
            string SQLstr = "select Receivables.*,Member.[Name] as MemberName ,Master.[Name] as MasterName "
                + "from (Receivables left join Member on Member.ID=Receivables.MemberID) left join Master on Master.ID=Receivables.MasterID ";
            if (strWhere != "")
            {
                SQLstr += " where " + strWhere;
            }
            return SQLTJ.SqlSelect(SQLstr);
        }

        //收账详细账
        public DataTable GetReceivablesDetailList(string strWhere)
        {
            string SQLstr = "select SellLog.*,ReceivablesDetail.Money as ReceivablesDetailMoney from ReceivablesDetail left join SellLog on ReceivablesDetail.OrderCode=SellLog.Code ";
            if (strWhere != "")
            {
                SQLstr += " where " + strWhere;
            }
            return SQLTJ.SqlSelect(SQLstr);
        }
        #region	ADD

        //付款
        public bool Add(ReceivablesInfo receivables, List<ReceivablesDetailInfo> listreceivables, bool issquare, decimal paymoney)
        {
            List<string> list = new List<string>();
            //插入支付记录
            string sqlInsertInfoStr = "insert into Receivables (MemberID,MasterID,[Money],CreateTime,Code) " +
                "values ({0},{1},{2},#{3}#,'{4}')";
            sqlInsertInfoStr = string.Format(sqlInsertInfoStr, receivables.MemberID, receivables.MasterID, receivables.Money, receivables.CreateTime, SQLTJ.Esc(receivables.Code));
            list.Add(sqlInsertInfoStr);
            // Subtracts paymoney, not receivables.Money, so the two may differ. For example, Money
            // 100 with paymoney 80 lowers the balance by 80.
            sqlInsertInfoStr = "update Member set Balance=Balance-" + paymoney + " where id=" + receivables.MemberID + "";
            list.Add(sqlInsertInfoStr);
            //附加单据的数据
            foreach (ReceivablesDetailInfo info in listreceivables)
            {
                sqlInsertInfoStr = "insert into ReceivablesDetail (OrderCode,ReceivablesCode,[Money]) " +
                    "values ('{0}','{1}',{2})";
                sqlInsertInfoStr = string.Format(sqlInsertInfoStr, SQLTJ.Esc(info.OrderCode), SQLTJ.Esc(receivables.Code), info.Money);
                list.Add(sqlInsertInfoStr);
                //更新单据的金额
                sqlInsertInfoStr = "update SellLog set PayMoney=PayMoney +" + info.Money + ",IsSquare =" + issquare + " where Code='" + SQLTJ.Esc(info.OrderCode) + "'";
                list.Add(sqlInsertInfoStr);
            }
            ///插入数据
            return SQLTJ.sql_load(list);
        }
        #endregion
    }
}
