/*
 * Reuses the sales statistics form for purchase documents. It points the table names and the price
 * column at the purchase tables and fetches grouped and line data through GoodsDeposit.
 */
using System.Data;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 采购入库统计(0) / 采购退货统计(1)：FormReportGoodsSell 换成进货单据(Deposit/GoodsDeposit)，明细列进价
    /// </summary>
    public class FormReportGoodsPur : FormReportGoodsSell
    {
        public FormReportGoodsPur(int type) : base(type)
        {
            // These fields are only read when a search or row click runs. The first search happens
            // at Load, so setting them after the base constructor is enough.
            LogTable = "Deposit";
            LineTable = "GoodsDeposit";
            PriceField = "PurPrice";
            Column_Price.HeaderText = "进价";
            Column_Price.Name = "Column_PurPrice";
            Name = "FormReportGoodsPur";
            Text = type == 0 ? "采购入库统计" : "采购退货统计";
        }

        protected override DataTable GroupList(string where)
        {
            return new GoodsDeposit().GetGroupList(where);
        }

        protected override DataTable LineList(string where)
        {
            return new GoodsDeposit().GetGoodsDepositList(where);
        }
    }
}
