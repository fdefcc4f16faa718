/*
 * A stock count is kept per product in the Inventory table and later copied over GoodsStock. Adds
 * adds counted quantities, inserting a row for each product not yet counted. GetInventoryStockList
 * shows counted (InvNumber) and stored (StoNumber) quantities side by side for every product. Turn
 * replaces all stock rows with the counted ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SqlDAL;

namespace SqlDAL
{
    public class Inventory
    {
        public Inventory()
        { }
        public DataTable GetInventoryList(string strWhere)
        {
            string sql;
            sql = "Select * from Inventory";
            if (strWhere != "")
            {
                sql = sql + " where " + strWhere;
            }
            return SQLTJ.SqlSelect(sql);
        }
        public Boolean Exists(int GoodsID)
        {
            string sql;
            sql = "select * from Inventory where GoodsID=" + GoodsID;
            DataTable dt = SQLTJ.SqlSelect(sql);
            // Any row for the product counts as existing. Adds calls this per item, against the
            // database as it stands before the batch runs.
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 得到一个商品库存列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetInventoryStockList(string strWhere)
        {
            string sql;
            // iif turns a missing stock or count row into 0, so uncounted or unstocked products
            // still appear with numbers. Goods drives the left joins, so every product is listed.
            sql = "Select Goods.*,iif(GoodsStock.[Number] is null,0,GoodsStock.[Number]) as StoNumber,iif(Inventory.[Number] is null,0,Inventory.[Number]) as InvNumber,Brand.Name as BrandName,GoodsClass.ClassName";
            sql = sql + " from (((Goods left JOIN Inventory on Goods.id=Inventory.GoodsID) left join GoodsStock on GoodsStock.GoodsID = Goods.ID) left join Brand on Brand.ID=Goods.BrandID) left join GoodsClass on Goods.ClassID =GoodsClass.ID";
            if (strWhere != "")
            {
                sql = sql + " where " + strWhere;
            }
            return SQLTJ.SqlSelect(sql);
        }
        public Boolean Adds(List<InventoryInfo> models)
        {
            List<string> sqllist = new List<string>();
            string sql = "";
            foreach (InventoryInfo item in models)
            {
                // Exists sees only rows already stored, so two items with the same GoodsID in one
                // call both take the insert branch when no row exists yet.
                if (Exists(item.GoodsID))
                {
                    // Counts accumulate: counting 4 and then 3 for the same product leaves 7.
                    sql = "update Inventory set [Number]=[Number] + {0} where GoodsID={1}";
                    sql = string.Format(sql, item.Number, item.GoodsID);
                }
                else
                {
                    sql = "insert into Inventory (GoodsID,GoodsCode,GoodsName,MasterID,MasterName,Number) values({0},'{1}','{2}',{3},'{4}',{5}) ";
                    sql = string.Format(sql, item.GoodsID, SQLTJ.Esc(item.GoodsCode), SQLTJ.Esc(item.GoodsName), item.MasterID, SQLTJ.Esc(item.MasterName), item.Number);
                }
                sqllist.Add(sql);
            }
            return SQLTJ.sql_load(sqllist);
        }
        /// <summary>
        /// 将仓库库存跟新为当前盘点的库存
        /// </summary>
        /// <returns></returns>
        public Boolean Turn()
        {
            List<string> sqllist = new List<string>();
            string sql;
            // Deleting first and then copying from Inventory means products absent from Inventory
            // lose their stock row. Only GoodsID and Number are carried over, so Price, TotalPrice
            // and PurDate stay empty.
            sql = "delete from GoodsStock";
            sqllist.Add(sql);
            sql = "insert into GoodsStock (GoodsID,[Number]) select Inventory.GoodsID,Inventory.[Number] from Inventory";
            sqllist.Add(sql);
 
            return SQLTJ.sql_load(sqllist);
        }
    }
}
