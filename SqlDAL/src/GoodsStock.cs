/*
 * Reads the per-goods stock count in GoodsStock, the table that both `Adds` methods update or
 * insert into.
 */
using System.Data;

namespace SqlDAL
{
    public class GoodsStock
    {
        #region  查询

        public DataTable GetStockList(string strWhere)
        {
            string sql = "Select Goods.*,GoodsStock.[Number] from Goods left join GoodsStock on Goods.ID=GoodsStock.GoodsID ";
            if (strWhere != "")
            {
                sql += " where " + strWhere;
            }
            return SQLTJ.SqlSelect(sql);
        }

        /// <summary>
        /// Returns 0 when the goods item has no stock row, since the left-joined GoodsID is then
        /// null and the filter drops it. Otherwise it parses the first row's Number.
        /// </summary>
        public int StockNumber(int ID)
        {
            DataTable dt = GetStockList(" GoodsID=" + ID);
            if (dt.Rows.Count == 0)
                return 0;
            return int.Parse(dt.Rows[0]["Number"].ToString());
        }

        /// <summary>
        /// True when at least one GoodsStock row exists for this goods id.
        /// </summary>
        public bool Exists(long GoodsID)
        {
            string sql = "Select * from GoodsStock where GoodsID=" + GoodsID;
            DataTable dt = SQLTJ.SqlSelect(sql);
            return dt.Rows.Count > 0;
        }

        #endregion
    }
}
