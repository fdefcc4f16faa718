/*
 * Reads period orders and their goods lines, and records a new period order together with its
 * stock effects. The list queries combine Goods, GoodsPeriod, Period, Master, Brand and GoodsClass
 * with left joins. They accept caller-written WHERE text that can name any joined column. `Adds`
 * builds a statement list, checks existing stock through `GoodsStock.Exists` and passes the list
 * to `SQLTJ.sql_load` once at the end.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SqlDAL
{
    public class GoodsPeriod
    {
       

        /// <summary>
        /// 得到记录列表
        /// </summary>
        public DataTable GetPeriodList(string strWhere)
        {
            // An empty `strWhere` returns every Period row.
            string sql = "Select * from Period";
            if (strWhere != "")
            {
                sql = sql + " where " + strWhere;
            }
            return SQLTJ.SqlSelect(sql);
        }
        public DataTable GetPeriodItem(string code)
        {
            string sql = "Select * from Period";
            sql = sql + " where Code='" + SQLTJ.Esc(code) + "'";
            return SQLTJ.SqlSelect(sql);
        }

        /// <summary>
        /// Starts from Goods so every item appears. `iif` turns a missing GoodsPeriod number into 0
        /// before summing, so an item without period lines gets `TotalNumber` 0 instead of null. A
        /// filter on Period columns drops such items, since their Period columns are null.
        /// </summary>
        public DataTable GetPeriodGoodsList(string strWhere)
        {
            string sql = "Select Goods.ID as ID,Goods.Code,Goods.Name,Goods.Price,sum(iif(GoodsPeriod.Number is null,0,GoodsPeriod.Number)) as [TotalNumber] from (Goods left join GoodsPeriod on Goods.ID=GoodsPeriod.GoodsID) left join Period on Period.Code=GoodsPeriod.Code";
            if (strWhere != "")
            {
                sql = sql + " where " + strWhere;
            }
            sql += " group by Goods.Code,Goods.Name,Goods.Price,Goods.ID";
            return SQLTJ.SqlSelect(sql);
        }
        /// <summary>
        /// Returns one row per period line with order code, time, master name and type. The Number
        /// column is 0 where a goods item has no line.
        /// </summary>
        public DataTable GetPerGoodsList(string strWhere)
        {
            string sql = "Select Period.Code as Code,Period.CreateTime,Master.Name as MasterName,Period.Type as Type,iif(GoodsPeriod.Number is null,0,GoodsPeriod.Number) as [Number] from ((Goods left join GoodsPeriod on Goods.ID=GoodsPeriod.GoodsID) left join Period on Period.Code=GoodsPeriod.Code) left join Master on Master.ID=Period.MasterID ";
            if (strWhere != "")
            {
                sql = sql + " where " + strWhere;
            }
            return SQLTJ.SqlSelect(sql);
        }

        /// <summary>
        /// A goods item with several period lines appears once per line.
        /// </summary>
        public DataTable GetGoodsPeriodList(string strWhere)
        {
            string sql = "Select Goods.*,GoodsPeriod.Number as [Number] from Goods left join GoodsPeriod on Goods.ID=GoodsPeriod.GoodsID";
            if (strWhere != "")
            {
                sql += " where " + strWhere;
            }
            return SQLTJ.SqlSelect(sql);
        }

        /// <summary>
        /// Returns the lines of one period order with goods, brand and class details. The code goes
        /// through `SQLTJ.Esc` before being quoted.
        /// </summary>
        public DataTable GetGoodsPeriodItem(string code)
        {
            string sql = "Select GoodsPeriod.*,Goods.[Code] as GoodsCode,Goods.[Name] as GoodsName,Goods.Unit,Goods.Capacity,Goods.[Price],GoodsClass.ClassName,Brand.[Name] as BrandName ";
            sql += " from ((GoodsPeriod left join Goods on Goods.ID=GoodsPeriod.GoodsID) left join Brand on Brand.ID=Goods.BrandID) left join GoodsClass on GoodsClass.ID=Goods.ClassID";
            sql = sql + " where GoodsPeriod.Code='" + SQLTJ.Esc(code) + "'";
            return SQLTJ.SqlSelect(sql);
        }

        public GoodsPeriodInfo GetGoodsPeriodModel(string strWhere)
        {
            string sql = "Select * from GoodsPeriod";
            if (strWhere != "")
            {
                sql = sql + " where " + strWhere;
            }
            DataTable ds = SQLTJ.SqlSelect(sql);
            // Returns null when nothing matches. Otherwise only the first row is used, and the
            // returned object's id stays 0.
            if (ds.Rows.Count <= 0) return null;
            
            return new GoodsPeriodInfo(ds.Rows[0]["Code"].ToString(),long.Parse(ds.Rows[0]["GoodsID"].ToString()),int.Parse(ds.Rows[0]["Number"].ToString()));
            
        }

        /// <summary>
        /// 得到颜色组
        /// </summary>
        public List<string> GetGoodsColorGroup(string strWhere)
        {
            // Grouping by `ColorName` yields each colour once. `SQLTJ.Group` turns the result into
            // the returned list.
            string sql = "Select ColorName from GoodsPeriodDetail ";
            if (strWhere != "")
            {
                sql = sql + " where " + strWhere;
            }
            sql += " group by ColorName";
            return SQLTJ.Group(sql);
        }

        /// <summary>
        /// 生成一个订单
        /// </summary>
        public bool Adds(PeriodInfo order, List<GoodsPeriodInfo> models)
        {
            List<string> listsql = new List<string>();
            string sql = "insert into Period ([Code],MasterID,MasterName,CreateTime,TotalNumber,[Type],Remark) values('{0}',{1},'{2}',#{3}#,{4},{5},'{6}') ";
            sql = string.Format(sql, SQLTJ.Esc(order.Code), order.MasterID, SQLTJ.Esc(order.MasterName), order.CreateTime, order.TotalNumber, order.Type, SQLTJ.Esc(order.Remark));
            listsql.Add(sql);
            // Type 0 adds stock (StockChange type 3); every other Type subtracts it (type 4). For
            // example, Number 5 on a Type 1 order writes -5 to StockChange and GoodsStock.
            int sign = order.Type==0?1:-1, changeType = order.Type==0?3:4;
            foreach (GoodsPeriodInfo model in models)
            {
                sql = "insert into StockChange (OrderCode,GoodsID,[Number],[CreateTime],Type,MasterID,MasterName)";
                sql += "values('{0}',{1},{2},#{3}#,{4},{5},'{6}')";
                sql = string.Format(sql,SQLTJ.Esc(model.Code), model.GoodsID, model.Number * sign,DateTime.Now,changeType,order.MasterID,SQLTJ.Esc(order.MasterName));
                listsql.Add(sql);

                // The GoodsPeriod row keeps the unsigned Number, so the example above stores 5
                // here.
                sql = "insert into GoodsPeriod ([Code],GoodsID,[Number]) values('{0}',{1},{2})";
                sql = string.Format(sql, SQLTJ.Esc(model.Code), model.GoodsID, model.Number);
                listsql.Add(sql);
                //修改库存
                if ((new GoodsStock()).Exists(model.GoodsID))
                {
                    sql = "update GoodsStock set [Number]=[Number]+" + model.Number * sign + " where GoodsID=" + model.GoodsID;
                }
                else {
                    sql = "insert into GoodsStock( [Number], GoodsID,PurDate,Price,TotalPrice) values ({0},{1},#{2}#,{3},{4})";
                    sql = string.Format(sql, model.Number * sign, model.GoodsID, DateTime.Now,0,0);
                }
                listsql.Add(sql);
            }
            // Nothing is written before this call; its boolean is the result.
            return SQLTJ.sql_load(listsql);
        }

    }
}
