/*
 * Sales and returns are recorded and queried here. The Get methods build joined SELECT text over
 * SellLog, GoodsSell, Goods, GoodsClass, Brand, Member and Staff, and return what SQLTJ.SqlSelect
 * gives back. Adds turns one SellLogInfo and its GoodsSellInfo lines into a list of statements and
 * hands the whole list to SQLTJ.sql_load in order. The list holds the SellLog header, then a
 * GoodsStock change, a StockChange entry and a GoodsSell row per line, then the receivable and
 * member balance statements. Members are reached through left joins, so a sale without a matching
 * member still returns a row, with a null MemberName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SqlDAL;
using System.Data.OleDb;
using System.Windows.Forms;

namespace ConsoleApplication1
{
    public class GoodsSell
    {
        public GoodsSell()
        { }

        /// <summary>
        /// 得到一个数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetSellList(string strWhere)
        {
            string sql;
            sql = "Select SellLog.*,Member.[Name] as MemberName from SellLog left join Member on Member.ID=SellLog.MemberID";
            // strWhere is added after the join, so it may name columns of both SellLog and Member.
            if (strWhere != "")
            {
                sql = sql + " where " + strWhere;
            }
            return SQLTJ.SqlSelect(sql);
        }
        /// <summary>
        /// 获得一个零售信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public DataTable GetSellItem(string code)
        {
            string sql;
            sql = "Select SellLog.*,Member.[Name] as MemberName,Staff.[Name] as StaffName from (SellLog left join Member on Member.ID=SellLog.MemberID) left join Staff on Staff.ID=SellLog.StaffID ";
            sql = sql + " where SellLog.Code='" + SQLTJ.Esc(code) + "'";
            return SQLTJ.SqlSelect(sql);
        }
        public DataTable GetGroupList(string strWhere)
        {
            string sql;
            // Sums are taken per product over GoodsSell, and SellLog is joined so strWhere can
            // filter on header columns. Lines written by Adds for a return carry negative numbers,
            // so these sums are net of returns.
            sql = "Select sum(GoodsSell.[Number]) as TotalNumber,sum(GoodsSell.[Money]) as TotalMoney,Goods.ID as GoodsID,Goods.[Name] as GoodsName,Goods.[Code] as GoodsCode from (GoodsSell left join SellLog on SellLog.[Code]=GoodsSell.[Code]) left join Goods on GoodsSell.GoodsID=Goods.ID";
            if (strWhere != "")
            {
                sql = sql + " where " + strWhere;
            }
            // Group by is appended after the optional where, which keeps the clauses in a valid
            // order.
            sql = sql + " Group by Goods.ID,Goods.[Name],Goods.[Code]";
            return SQLTJ.SqlSelect(sql);
        }
        /// <summary>
        /// 查询某商品的销售记录
        /// </summary>
        /// <param name="GoodsID"></param>
        /// <returns></returns>
        public DataTable GetGoodsSellByGoods(long GoodsID)
        {
            string sql;
            sql = "Select * from GoodsSell where GoodsID=" + GoodsID;
            return SQLTJ.SqlSelect(sql);
        }
        /// <summary>
        /// 查询商品销售记录
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetGoodsSellList(string strWhere)
        {
            string sql;
            sql = "Select GoodsSell.*,Goods.[Code] as GoodsCode,Goods.[Name] as GoodsName,Goods.Unit,Goods.Capacity,Goods.[Price] as GoodsPrice,GoodsClass.[ClassName] as ClassName";
            sql += " from(GoodsSell left join Goods on Goods.ID=GoodsSell.GoodsID) left join GoodsClass on Goods.ClassID=GoodsClass.ID ";
            if (strWhere != "")
            {
                sql = sql + " where " + strWhere;
            }
            return SQLTJ.SqlSelect(sql);
        }
        /// <summary>
        /// 查询销售货品明晰
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public DataTable GetGoodsSellItem(string code)
        {
            string sql;
            sql = "Select GoodsSell.*,Goods.[Code] as GoodsCode,Goods.[Name] as GoodsName,Goods.Unit,Goods.Capacity,Goods.[Price] as GoodsPrice,GoodsClass.ClassName,Brand.[Name] as BrandName ";
            sql += " from((GoodsSell left join Goods on Goods.ID=GoodsSell.GoodsID) left join GoodsClass on Goods.ClassID=GoodsClass.ID) left join Brand on Brand.ID=Goods.BrandID ";
            sql = sql + " where GoodsSell.Code='" + SQLTJ.Esc(code) + "'";
            return SQLTJ.SqlSelect(sql);
        }
        /// <summary>
        /// 添加零售信息
        /// </summary>
        /// <param name="order"></param>
        /// <param name="models"></param>
        /// <returns></returns>
        public Boolean Adds(SellLogInfo order, List<GoodsSellInfo> models)
        {
            //执行SQL
            List<string> sqllist = new List<string>();
            string sql;
            // The #...# delimiters mark date literals in the Jet SQL dialect. string.Format writes
            // CreateTime in the current culture's format.
            sql = "insert into SellLog (Code,StaffID,StaffName,MasterID,MasterName,CreateTime,TotalNumber,TotalMoney,Type,MemberID,Remark,PayMoney,IsSquare) values('{0}',{1},'{2}',{3},'{4}',#{5}#,{6},{7},{8},{9},'{10}',{11},{12}) ";
            sql = string.Format(sql, SQLTJ.Esc(order.Code), order.StaffID, SQLTJ.Esc(order.StaffName), order.MasterID, SQLTJ.Esc(order.MasterName), order.CreateTime, order.TotalNumber, order.TotalMoney, order.Type, order.MemberID, SQLTJ.Esc(order.Remark),order.PayMoney,order.IsSquare);
            sqllist.Add(sql);
            //1表示零售单，-1表示退货单
            int sign = order.Type == 0 ? 1:-1;
            // goods whose stock row is inserted by this batch; a second line of them updates it
            List<long> inserted = new List<long>();
            // Each line adds three statements in a fixed order: the stock change, the StockChange
            // entry, then the GoodsSell row.
            foreach (GoodsSellInfo item in models)
            {
                //更新库存
                if (new GoodsStock().Exists(item.GoodsID) || inserted.Contains(item.GoodsID))
                {
                    // Stock falls by Number*sign. Selling 3 units subtracts 3, while a return
                    // (sign -1) subtracts -3 and so adds 3 back. Exists reads the database before
                    // any statement in the list has run, so it cannot see rows this batch will
                    // insert; the inserted list covers that case.
                    sql = "update GoodsStock set [Number]=[Number]-" + item.Number*sign + " where GoodsID=" + item.GoodsID;
                }
                else
                {
                    sql = "insert into GoodsStock (GoodsID,[Number],Price,TotalPrice,PurDate) values({0},{1},{2},{3},#{4}#)";
                    // A product with no stock row starts at -(Number*sign), with TotalPrice
                    // -(Price*Number*sign). For example, selling 2 at 5.00 inserts Number -2 and
                    // TotalPrice -10.00.
                    sql = string.Format(sql,item.GoodsID, -(item.Number * sign), item.Price, (0 - item.Price * item.Number * sign), DateTime.Now);
                    inserted.Add(item.GoodsID);
                }
                sqllist.Add(sql);
                //添加出库记录
                sql = "insert into StockChange (OrderCode,GoodsID,[Number],[CreateTime],Type,MasterID,MasterName)";
                sql += "values('{0}',{1},{2},#{3}#,{4},{5},'{6}')";
                // The constant 5 is written as the Type. The entry uses the line's own Code rather
                // than order.Code, and the same signed quantity as the stock statement.
                sql = string.Format(sql, SQLTJ.Esc(item.Code), item.GoodsID, item.Number * sign, DateTime.Now, 5, order.MasterID, SQLTJ.Esc(order.MasterName));
                sqllist.Add(sql);
                //添加货品信息
                sql = "insert into GoodsSell (Code,GoodsID,Price,[Number],[Money],Type,PurPrice) values('{0}',{1},{2},{3},{4},{5},{6})";
                // Number is stored signed, but Money and PurPrice are stored as given, so their
                // sign on a return depends on the caller.
                sql = string.Format(sql, SQLTJ.Esc(item.Code), item.GoodsID, item.Price, item.Number * sign, item.Money,item.Type,item.PurPrice);
                sqllist.Add(sql);
            }
            //添加往来款记录,现只有会员销售记录往来款
            {
                // The receivable code is F followed by the current time, from a two-digit year
                // down to four fractional-second digits.
                string RecCode = "F" + DateTime.Now.ToString("yyMMddHHmmssffff");
                //处理销售应收款
                if (order.PayMoney != 0)
                {
                    sql = "insert into Receivables (MemberID,[Money],CreateTime,MasterID,Code) values ({0},{1},#{2}#,{3},'{4}')";
                    sql = string.Format(sql, order.MemberID, order.PayMoney, DateTime.Now, order.MasterID, RecCode);
                    sqllist.Add(sql);
                    sql = "insert into ReceivablesDetail(OrderCode,[Money],ReceivablesCode) values ('{0}',{1},'{2}')";
                    sql = string.Format(sql, SQLTJ.Esc(order.Code), order.PayMoney, RecCode);
                    sqllist.Add(sql);
                }
                //应付款
                if (sign == -1)
                {
                    // For a return, the member balance falls by PayMoney. This update runs
                    // whatever MemberID holds.
                    sql = "update Member set [Balance]=[Balance]-" + order.PayMoney + " where ID=" + order.MemberID;
                    sqllist.Add(sql);
                }
                else
                {
                    // For a sale, the balance rises by the unpaid part: TotalMoney 100 with
                    // PayMoney 60 adds 40.
                    sql = "update Member set [Balance]=[Balance]+" + (order.TotalMoney - order.PayMoney) + " where ID=" + order.MemberID;
                    sqllist.Add(sql);
                }
                // Every earlier step only built statement text, so no writes happen before this
                // call; its bool result is returned unchanged.
                return SQLTJ.sql_load(sqllist);
            }
        }
    }
}
