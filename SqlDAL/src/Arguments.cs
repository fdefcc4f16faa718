/*
 * Reads and writes the single row of system parameters and builds the daily reminder tables
 * through SQLTJ. GetModel and Update map the row's twelve columns to and from ArgumentsInfo.
 * Today_Remind takes its thresholds as arguments and returns one DataSet that holds only the
 * result tables with rows.
 */
using System;
using System.Data;
using System.Globalization;

namespace SqlDAL
{
    //参数设置
    public class Arguments
    {
        public Arguments() { }

        //读取参数
        public ArgumentsInfo GetModel()
        {
            // An empty Arguments table makes Rows[0] throw. A NULL column turns into an empty
            // string, which the bool, int and decimal Parse calls reject with FormatException.
            DataRow dr = SQLTJ.SqlSelect("select * from Arguments").Rows[0];
            return new ArgumentsInfo(bool.Parse(dr["Number_Neg"].ToString()), bool.Parse(dr["Pur_Mod"].ToString()),
                bool.Parse(dr["Price_Mod"].ToString()), bool.Parse(dr["Data_Bak"].ToString()), dr["Data_Path"].ToString(),
                bool.Parse(dr["Edition_Update"].ToString()), bool.Parse(dr["Birthday_Remind"].ToString()), dr["Company"].ToString(),
                int.Parse(dr["Stock_Number"].ToString()), decimal.Parse(dr["Mem_Receivable"].ToString()),
                decimal.Parse(dr["Supply_Payable"].ToString()), decimal.Parse(dr["Between_Payable"].ToString()));
        }

        //保存参数
        public bool Update(ArgumentsInfo model)
        {
            // There is no WHERE clause, so every row is overwritten. The values bind to the ?
            // marks by position, so the argument list must follow the column order in the text.
            return SQLTJ.sql_load("update Arguments set Number_Neg=?,Pur_Mod=?,Price_Mod=?,Data_Bak=?,Data_Path=?,Edition_Update=?," +
                "Birthday_Remind=?,Company=?,Stock_Number=?,Mem_Receivable=?,Supply_Payable=?,Between_Payable=?", CommandType.Text,
                model.Number_Neg, model.Pur_Mod, model.Price_Mod, model.Data_Bak, model.Data_Path, model.Edition_Update,
                model.Birthday_Remind, model.Company, model.Stock_Number, model.Mem_Receivable, model.Supply_Payable, model.Between_Payable);
        }

        //今日提醒：只返回有记录的表
        public DataSet Today_Remind(bool birthday, int stockNumber, decimal memReceivable, decimal supplyPayable, decimal betweenPayable)
        {
            DataSet ds = new DataSet();
            if (birthday)
            {
                DataTable members = SQLTJ.SqlSelect("select ID,Code,Name,Phone,Birthday,Birthday_Type from Member where Birthday is not null");
                DateTime today = DateTime.Today;
                ChineseLunisolarCalendar lunar = new ChineseLunisolarCalendar();
                // In a year with a leap month, GetMonth counts that month separately and numbers
                // every later month one higher. GetLeapMonth gives the leap month's index. With
                // leap = 5, indexes 5 (the leap month) and 6 map to months 4 and 5, which matches
                // the month stored in a birthday.
                int lunarMonth = lunar.GetMonth(today), leap = lunar.GetLeapMonth(lunar.GetYear(today));
                if (leap > 0 && lunarMonth >= leap) lunarMonth--;
                // The loop runs backwards so that RemoveAt does not shift rows that are still to
                // be checked. When Birthday_Type is true, the stored month and day are compared
                // with today's lunar date; otherwise they are compared with the calendar date.
                for (int i = members.Rows.Count - 1; i >= 0; i--)
                {
                    DateTime day = DateTime.Parse(members.Rows[i]["Birthday"].ToString());
                    bool isLunar = bool.Parse(members.Rows[i]["Birthday_Type"].ToString());
                    if (isLunar ? !(day.Month == lunarMonth && day.Day == lunar.GetDayOfMonth(today)) : !(day.Month == today.Month && day.Day == today.Day))
                        members.Rows.RemoveAt(i);
                }
                Add(ds, members, "Member_Birthday");
            }
            // Goods with no stock row come out of the left join as NULL and are counted as 0, so
            // they are listed whenever stockNumber is above 0.
            string number = SQLTJ.IIf("GoodsStock.[Number]");
            Add(ds, SQLTJ.SqlSelect("select Goods.ID,Goods.Code,Goods.Name," + number + " as [Number] " +
                "from Goods left join GoodsStock on Goods.ID=GoodsStock.GoodsID where " + number + "<?", stockNumber), "GoodsStock");
            Add(ds, SQLTJ.SqlSelect("select ID,Code,Name,Balance,Phone from Member where Balance>?", memReceivable), "Member_Balance");
            Add(ds, SQLTJ.SqlSelect("select ID,Name,Balance,Phone from Supply where Balance>?", supplyPayable), "Supply_Balance");
            Add(ds, SQLTJ.SqlSelect("select ID,Name,Balance,Phone from BetUnit where Balance>?", betweenPayable), "BetUnit_Balance");
            return ds;
        }

        /// <summary>
        /// Sets the name that callers look tables up by. An empty result adds nothing, so the
        /// DataSet can end up with no tables at all.
        /// </summary>
        private static void Add(DataSet ds, DataTable dt, string name)
        {
            if (dt.Rows.Count == 0) return;
            dt.TableName = name;
            ds.Tables.Add(dt);
        }
    }
}
