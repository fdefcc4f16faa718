/*
 * Reads deposit orders with supplier names, per-goods totals and line details, and writes a whole
 * deposit order as one list of SQL statements. Each query appends caller-written WHERE text after
 * a fixed join, so the filter may name columns of any joined table. `Adds` builds every insert and
 * update in memory first, looking at the database only through `GoodsStock.Exists`. It then hands
 * the full list to `SQLTJ.sql_load`, whose boolean is the result.
 */
using System;
using System.Data;

namespace SqlDAL
{
    public class GoodsDeposit
    {
        #region  查询
        /// <summary>
        /// An empty `strWhere` returns every deposit. Any other text is placed after WHERE
        /// unchanged.
        /// </summary>
        public DataTable GetDepositList(string strWhere)
        {
            string sql = "Select Deposit.*,Supply.[Name] as SupplyName from Deposit left join Supply on Deposit.SupplyID=Supply.ID ";
            if (strWhere != "")
            {
                sql += " where " + strWhere;
            }
            return SQLTJ.SqlSelect(sql);
        }

        /// <summary>
        /// Sums `Number` and `Money` of GoodsDeposit lines per goods item. The filter is added
        /// before GROUP BY, so it acts on single lines and may use Deposit columns joined through
        /// the order code.
        /// </summary>
        public DataTable GetGroupList(string strWhere)
        {
            string sql = "Select sum(GoodsDeposit.[Number]) as TotalNumber,sum(GoodsDeposit.[Money]) as TotalMoney,Goods.ID as GoodsID,Goods.[Name] as GoodsName,Goods.[Code] as GoodsCode from (GoodsDeposit left join Deposit on Deposit.[Code]=GoodsDeposit.[Code]) left join Goods on GoodsDeposit.GoodsID=Goods.ID";
            if (strWhere != "")
            {
                sql += " where " + strWhere;
            }
            sql += " Group by Goods.ID,Goods.[Name],Goods.[Code]";
            return SQLTJ.SqlSelect(sql);
        }

        /// <summary>
        /// Returns lines with goods name, code, price, brand name and class name. The left joins
        /// keep a line whose goods, brand or class row is missing, with nulls in those columns.
        /// </summary>
        public DataTable GetGoodsDepositList(string strWhere)
        {
            string sql = "Select GoodsDeposit.*,Goods.[Name] as GoodsName,Goods.[Code] as GoodsCode,Goods.Price as Price,Brand.[Name] as BrandName,GoodsClass.ClassName ";
            sql += " from ((GoodsDeposit left join Goods on Goods.ID=GoodsDeposit.GoodsID) left join Brand on Brand.ID=Goods.BrandID) left join GoodsClass on GoodsClass.ID=Goods.ClassID ";
            if (strWhere != "")
            {
                sql += " where " + strWhere;
            }
            return SQLTJ.SqlSelect(sql);
        }

        /// <summary>
        /// Same columns as `GetDepositList`, limited to one order code, which goes through
        /// `SQLTJ.Esc` before being quoted. An unknown code gives an empty table.
        /// </summary>
        public DataTable GetDepositItem(string code)
        {
            string sql = "Select Deposit.*,Supply.[Name] as SupplyName from Deposit left join Supply on Deposit.SupplyID=Supply.ID ";
            sql += " where Deposit.Code='" + SQLTJ.Esc(code) + "'";
            return SQLTJ.SqlSelect(sql);
        }
        #endregion

        #region 业务

        /// <summary>
        /// Builds the Deposit header first. For each line it then adds a StockChange row, a
        /// GoodsDeposit row and a GoodsStock insert or update. Talon rows, an optional Pay and
        /// PayDetail pair, and a Supply balance update follow. Nothing is written until the closing
        /// `sql_load` call.
        /// </summary>
        public bool Adds(DepositInfo order, System.Collections.Generic.List<GoodsDepositInfo> models, System.Collections.Generic.List<TalonInfo> listtalon)
        {
            System.Collections.Generic.List<string> listsql = new System.Collections.Generic.List<string>();

            string sql = "insert into Deposit (Code,SupplyID,MasterID,MasterName,CreateTime,TotalNumber,TotalMoney,Type,Remark,PayMoney,IsSquare) values('{0}',{1},{2},'{3}','{4}',{5},{6},{7},'{8}',{9},{10}) ";
            // The `PayMoney` column takes `TotalMoney` when Type is 1, the same value
            // `order.PayMoney` is given just below.
            sql = string.Format(sql, SQLTJ.Esc(order.Code), order.SupplyID, order.MasterID, SQLTJ.Esc(order.MasterName), order.CreateTime, order.TotalNumber, order.TotalMoney, order.Type, SQLTJ.Esc(order.Remark),order.Type == 1 ? order.TotalMoney : order.PayMoney,order.IsSquare);
            listsql.Add(sql);
            int sign = 0, changeType = 0;
            // Type 0 adds stock (sign 1, StockChange type 1). Type 1 removes stock (sign -1, type
            // 2) and is treated as paid in full.
            if (order.Type == 0)
            {
                sign = 1; changeType = 1;
            }
            else if (order.Type == 1)
            {
                sign = -1; changeType = 2; order.PayMoney = order.TotalMoney;
            }
            // goods whose stock row is inserted by this batch; a second line of them updates it
            System.Collections.Generic.List<long> inserted = new System.Collections.Generic.List<long>();
            foreach (GoodsDepositInfo model in models)
            {
                sql = "insert into StockChange (OrderCode,GoodsID,[Number],[CreateTime],Type,MasterID,MasterName)";
                sql += "values('{0}',{1},{2},#{3}#,{4},{5},'{6}')";
                // The `#...#` delimiters mark date literals in the Jet/Access dialect. Each line's
                // own Code serves as the order code, and the quantity carries the sign: Number 4
                // on a Type 1 order is written as -4.
                sql = string.Format(sql,SQLTJ.Esc(model.Code), model.GoodsID, model.Number * sign,DateTime.Now,changeType,order.MasterID,SQLTJ.Esc(order.MasterName));
                listsql.Add(sql);

                sql = "insert into GoodsDeposit (Code,GoodsID,PurPrice,[Number],[Money]) values('{0}',{1},{2},{3},{4})";
                sql = string.Format(sql, SQLTJ.Esc(model.Code), model.GoodsID, model.PurPrice, model.Number*sign, model.Money);
                listsql.Add(sql);
                //修改库存
                if ((new GoodsStock()).Exists(model.GoodsID) || inserted.Contains(model.GoodsID))
                {
                    sql = "update GoodsStock set [Number]=[Number]+" + model.Number*sign + " where GoodsID=" + model.GoodsID;
                }
                else
                {
                    sql = "insert into GoodsStock( [Number], GoodsID,PurDate,Price,TotalPrice) values ({0},{1},#{2}#,{3},{4})";
                    // A new stock row starts at the signed quantity with `TotalPrice` = `PurPrice`
                    // × signed quantity. For example, `PurPrice` 12.5 and Number 4 on a Type 0
                    // order give Number 4 and `TotalPrice` 50.
                    sql = string.Format(sql,model.Number * sign, model.GoodsID, DateTime.Now, model.PurPrice,model.PurPrice*model.Number*sign);
                    inserted.Add(model.GoodsID);
                }
                listsql.Add(sql);
            }
            // Talon rows are linked to the order through `order.Code`, not through any code of
            // their own.
            foreach (TalonInfo model in listtalon)
            {
                sql = "insert into Talon (BetUnitID,[Money],[Code],[Pay],[Name]) values ({0},{1},'{2}',{3},'{4}')";
                sql = string.Format(sql, model.BetUnitID, model.Money, SQLTJ.Esc(order.Code), model.Pay, SQLTJ.Esc(model.Name));
                listsql.Add(sql);
            }

            // A zero `PayMoney` skips both payment rows. On a Type 1 order this tests the copied
            // `TotalMoney`.
            if (order.PayMoney != 0)
            {
                // The payment code is `A` followed by sixteen digits from the local clock:
                // two-digit year, month, day, hour, minute, second and four fractional-second
                // digits. The same value links the Pay row to its PayDetail row.
                string paycode = "A" + DateTime.Now.ToString("yyMMddHHmmssffff");
                sql = "insert into Pay(SupplyID,[Money],CreateTime,MasterID,Code) values ({0},{1},#{2}#,{3},'{4}')";
                sql = string.Format(sql, order.SupplyID, order.PayMoney, DateTime.Now, order.MasterID, paycode);
                listsql.Add(sql);

                sql = "insert into PayDetail(OrderCode,[Money],PayCode) values ('{0}',{1},'{2}')";
                sql = string.Format(sql, SQLTJ.Esc(order.Code), order.PayMoney, paycode);
                listsql.Add(sql);
            }

            // Trace with `TotalMoney` 500 and `PayMoney` 200. Type 0 adds 300 to the supplier's
            // Balance and records a payment of 200. Type 1 sets `PayMoney` to 500, records 500 and
            // subtracts 500.
            if (sign == -1)
            {
                sql = "update Supply set [Balance]=[Balance]-" + order.PayMoney + " where ID=" + order.SupplyID;
                listsql.Add(sql);
            }
            else
            {
                sql = "update Supply set [Balance]=[Balance]+" + (order.TotalMoney-order.PayMoney) + " where ID=" + order.SupplyID;
                listsql.Add(sql);
            }
            // Returns whatever `SQLTJ.sql_load` reports for the whole statement list.
            return SQLTJ.sql_load(listsql);
        }

        #endregion
    }
}
