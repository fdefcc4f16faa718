/*
 * Writes and reads rows of the SummaryLog table through SQLTJ. Add builds one insert from a
 * SummaryLogInfo, and GetSummaryList adds strWhere after where as raw SQL.
 */
using System;
using System.Data;
using ADOX;
using ADODB;

namespace SqlDAL
{
    //操作日志
    public class SummaryLog
    {
        public SummaryLog()
        { }

        //加操作日志
        public Boolean Add(SummaryLogInfo model)
        {
            // CreateTime is quoted as text instead of being wrapped in # marks like dates
            // elsewhere, so its stored form follows current-culture DateTime formatting.
            string sql = "insert into SummaryLog (Content,CreateTime,MasterID,MasterName,Type,MasterAccount) values ('{0}','{1}',{2},'{3}',{4},'{5}')";
            sql = string.Format(sql, SQLTJ.Esc(model.Content), model.CreateTime, model.MasterID, SQLTJ.Esc(model.MasterName), model.Type, SQLTJ.Esc(model.MasterAccount));
            return SQLTJ.sql_load(sql);
        }

        //操作日志列表
        public DataTable GetSummaryList(string strWhere)
        {
            string SQLstr = "select * from SummaryLog";
            if (strWhere != "")
            {
                SQLstr += " where " + strWhere;
            }
            return SQLTJ.SqlSelect(SQLstr);
        }
    }
}
