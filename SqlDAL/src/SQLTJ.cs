/*
 * Runs every database call against one Jet (Access) file over OLE DB, using a static connection,
 * command and adapter that all calls share. Each public call first runs sql_LJ, which opens a new
 * connection and begins a transaction on it. The call then executes its statements on the shared
 * command and finishes with sql_CF, which commits and closes. On an exception it rolls back,
 * closes and rethrows. Because the fields are shared, one call must finish before the next starts,
 * and SqlSelect returns the table that sql_load left in dt.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
namespace SqlDAL
{
    public class SQLTJ
    {
        private INIFile ini = new INIFile();
        public SQLTJ()
        { }

        private static OleDbConnection conn = new OleDbConnection();
        private static OleDbDataAdapter adapter = new OleDbDataAdapter();
        private static OleDbCommand cmd = new OleDbCommand();
        /// <summary>
        /// Holds the result of the latest sql_load. Each call replaces it with a new table, which
        /// is empty after a non-select statement, so a table returned earlier is not changed by
        /// later calls.
        /// </summary>
        public static DataTable dt = new DataTable();
        public static OleDbTransaction tran;
        
        /// <summary>
        /// 连接数据库
        /// </summary>
        /// <returns>返回连接结果</returns>
        private static Boolean sql_LJ()
        {
            // The connection and command are created new on every call, so parameters from an
            // earlier call never carry over. The command is given the transaction because OLE DB
            // will not run a command on a connection with a pending local transaction unless the
            // command is enlisted in it.
            conn = new OleDbConnection();
            conn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=./D/default.luck;Jet OLEDB:System Database=./D/s.luck;User ID=dbuser;Password=YOUR_DB_PASSWORD;";
            Boolean bo = false;
            cmd = new OleDbCommand();
            try
            {
                if (conn.State == ConnectionState.Closed)
                    conn.Open();
                tran = conn.BeginTransaction();
                cmd.Transaction = tran;
                cmd.Connection = conn;
                bo = true;
            }
            catch (Exception)
            {
                throw;
            }
            return bo;
        }
        /// <summary>
        /// 执行sql语句返回最后插入数据id
        /// </summary>
        public static object sql_Scalar(string sql,CommandType commd = CommandType.Text)
        {
            if (!sql_LJ())
                return false;
            cmd.CommandText = sql;
            cmd.CommandType = commd;
            object o = null;
            try
            {
                // @@IDENTITY is read on the same open connection before the commit, because it
                // reports the last identity value generated on that connection.
                cmd.ExecuteNonQuery();

                cmd.CommandText = "SELECT @@IDENTITY;";
                o = cmd.ExecuteScalar();
            }
            catch
            {
                tran.Rollback();
                conn.Close();
                throw;
            }
            sql_CF();
            return o;
        }

        /// <summary>
        /// 执行sql语句返回结果
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <param name="commd">执行类型默认Text</param>
        /// <returns>执行结果</returns>
        public static bool sql_load(string sql, CommandType commd = CommandType.Text, params object[] values)
        {
            if (!sql_LJ())
                return false;
            bool jgb = true;
            dt = new DataTable();
            cmd.CommandText = sql;
            // Values bind to the ? placeholders by position, not by name.
            foreach (object v in values)
                cmd.Parameters.AddWithValue("?", v);
            cmd.CommandType = commd;
            try
            {
                // A statement starting with select is filled into dt through an adapter whose
                // SelectCommand is replaced by cmd, so the parameters and the transaction apply. A
                // statement shorter than six characters makes Substring throw, and that is handled
                // like any failed statement.
                if (sql.Substring(0, 6).Trim().ToLower() == "select")
                {
                    adapter = new OleDbDataAdapter(sql, conn);
                    adapter.SelectCommand = cmd;
                    adapter.Fill(dt);
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                jgb = false;
                tran.Rollback();
                conn.Close();
                throw;
            }
            sql_CF();
            return jgb;
        }

        /// <summary>
        /// 执行sql(批量执行)
        /// </summary>
        /// <param name="sqls">sql集合</param>
        /// <param name="commd">执行类型</param>
        /// <returns>执行结果</returns>
        public static bool sql_load(List<string> sqls, CommandType commd = CommandType.Text)
        {
            if (!sql_LJ())
                return false;
            bool jgb = true;
            cmd.CommandType = commd;
            try
            {
                // All the statements share one transaction, so if any of them fails, none of the
                // earlier ones is committed.
                foreach (string sql in sqls)
                {
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                jgb = false;
                tran.Rollback();
                throw;
            }
            finally
            {
                // a rolled-back batch is not committed; its connection is only closed
                if (jgb) sql_CF(); else conn.Close();
            }
            return jgb;
        }

        /// <summary>
        /// 执行sql语句返回结果(多条sql语句)
        /// </summary>
        /// <param name="sql">查询语句集合</param>
        /// <param name="commd">执行类型默认Text</param>
        /// <returns>查询结果</returns>
        public static DataSet sql_Select(List<string> sql, CommandType commd = CommandType.Text)
        {
            if (!sql_LJ())
                return null;
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            cmd.CommandType = commd;
            try
            {
                // Adds one DataTable per query, in list order, so the results are read by index.
                foreach (string s in sql)
                {
                    cmd.CommandText = s;
                    adapter = new OleDbDataAdapter(s, conn);
                    adapter.SelectCommand = cmd;
                    dt = new DataTable();
                    adapter.Fill(dt);
                    ds.Tables.Add(dt);
                }
            }
            catch
            {
                tran.Rollback();
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
                throw;
            }
            sql_CF();
            return ds;
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        private static void sql_CF()
        {
            // Commits even after reads that change nothing, because every call opens a
            // transaction.
            tran.Commit();
            tran.Dispose();
            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 查询(返回DataTable)
        /// </summary>
        public static DataTable SqlSelect(string sqltext, params object[] values)
        {
            if (!sql_load(sqltext, CommandType.Text, values))
                return null;
            return dt;
        }

        /// <summary>
        /// 参数化分组  获得参数集合  每组数据都不重复
        /// </summary>
        /// <param name="sqlstr">sql获得</param>
        /// <returns>每个都不重复的数据集合</returns>
        public static List<string> Group(string sqlstr)
        {
            // Returns the first column of each row as a string, in result order. Duplicates stay
            // unless the query itself removes them.
            DataTable dt = SqlSelect(sqlstr);
            List<string> ls = new List<string>();
            foreach (DataRow dr in dt.Rows)
            {
                ls.Add(dr[0].ToString());
            }
            return ls;
        }

        /// <summary>
        /// sql字段为空判定
        /// </summary>
        public static string IIf(string col)
        {
            // For example, IIf("X") gives IIF(X is NULL,0,X), so a NULL column compares and sorts
            // as 0 in Access SQL.
            return "IIF(" + col + " is NULL,0," + col + ")";
        }

        /// <summary>
        /// sql字符串值转义
        /// </summary>
        public static string Esc(string value)
        {
            // Doubles single quotes so a value can sit inside '...' in SQL text: it's becomes
            // it''s. Null stays null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
