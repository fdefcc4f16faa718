/*
 * Reads and writes rows of the Master table of staff accounts through SQLTJ and maps them to
 * MasterInfo. String values go into the SQL text after SQLTJ.Esc doubles their single quotes,
 * while numeric ids are appended as numbers. Both lookups return null when no row matches.
 * ComboMaster binds the full list to a ComboBox.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SqlDAL;

namespace SqlDAL
{
    public class Master
    {
        public Master()
        {}
        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="Account"></param>
        /// <returns></returns>
        public Boolean Exists(string Account)
        {
            string sql;
            sql = "select * from Master where Account='" + SQLTJ.Esc(Account) + "'";
            DataTable dt1 = SQLTJ.SqlSelect(sql);
            if (dt1.Rows.Count > 0)
                return true;
            return false;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public MasterInfo GetModel(int id)
        {
            // Returns null when no row has this id; otherwise it maps the first row and sets ID
            // from the argument rather than from the column.
            string sql = "select * from Master where id=" + id;
            DataTable dt = SQLTJ.SqlSelect(sql);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                DataRow dtr = dt.Rows[0];
                MasterInfo m = new MasterInfo(dtr["Name"].ToString(), dtr["Password"].ToString(), dtr["Account"].ToString(), dtr["Authority"].ToString(),dtr["Tel"].ToString(),dtr["Sex"].ToString(),dtr["Stater"].ToString());
                m.ID=id;
                return m;
            }
        }
        /// <summary>
        /// Uses the same mapping as the id lookup, but ID is parsed from the row's id column.
        /// </summary>
        public MasterInfo GetModel(string account)
        {
            string sql = "select * from Master where Account='" + SQLTJ.Esc(account) + "'";
            DataTable dt = SQLTJ.SqlSelect(sql);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                DataRow dtr = dt.Rows[0];
                MasterInfo m = new MasterInfo(dtr["Name"].ToString(), dtr["Password"].ToString(), dtr["Account"].ToString(), dtr["Authority"].ToString(),dtr["Tel"].ToString(),dtr["Sex"].ToString(), dtr["Stater"].ToString());
                m.ID=int.Parse(dtr["id"].ToString());
                return m;
            }
        }
        /// <summary>
        /// 得到列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetList(string strWhere)
        {
            string sql;
            sql = "select * from Master ";
            // An empty string lists every row. Any other value is appended after WHERE as it
            // stands, with no escaping, so it must already be valid SQL.
            if (strWhere != "")
            {
                sql = sql + " where " + strWhere;
            }
            return SQLTJ.SqlSelect(sql);
        }
        /// <summary>
        /// 绑定列表
        /// </summary>
        /// <param name="com"></param>
        /// <param name="All"></param>
        public void ComboMaster(ComboBox com, Boolean All)
        {
            DataTable dt;
            dt = GetList("");
            if (All == true)
            {
                // Appends a row whose Account reads 全部 ("all") and whose id is left empty. The
                // last line then selects the last item, which is this extra row when All is true
                // and the last staff row otherwise.
                dt.Rows.Add();
                dt.Rows[dt.Rows.Count - 1]["Account"] = "全部";
            }
            com.DataSource = dt;
            com.ValueMember = "id";
            com.DisplayMember = "Account";
            com.SelectedIndex = (com.Items.Count == 0) ? -1 : com.Items.Count - 1; 
            
        }
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="master"></param>
        /// <returns></returns>
        public Boolean Update(MasterInfo master)
        {
            string sql;
            // A null Password leaves out the [Password] assignment, so the stored password is
            // kept, and string.Format ignores the unused {1} argument. A value such as it's goes
            // into the text as 'it''s'.
            sql = "update Master set [Name]='{0}'," + (master.Password == null ? "" : "[Password]='{1}',") + "[Account]='{2}',[Authority]='{3}',[Tel]='{4}',[Sex]='{5}',[Stater]='{6}' where id=" + master.ID;            
            sql = string.Format(sql, SQLTJ.Esc(master.Name), SQLTJ.Esc(master.Password), SQLTJ.Esc(master.Account), SQLTJ.Esc(master.Authority), SQLTJ.Esc(master.Tel), SQLTJ.Esc(master.Sex), SQLTJ.Esc(master.Stater));
            return SQLTJ.sql_load(sql);
        }
        public Boolean UpdatePassWord(int id, string password)
        {
            string sql;
            // Changes only the password of the row with this id; if no row matches, nothing
            // changes and the call still returns true.
            sql = "update Master set [Password]='" + SQLTJ.Esc(password) +"' where ID="+id;
            return SQLTJ.sql_load(sql);
        }
        /// <summary>
        /// 添加员工
        /// </summary>
        /// <param name="master"></param>
        /// <returns></returns>
        public Boolean Add(MasterInfo master)
        {
            string sql;
            // Password is inserted as given and escaped like the other fields. A null field
            // becomes an empty string through string.Format.
            sql = "insert into Master ([Name],[Password],[Account],[Authority],[Tel],[Sex],[Stater]) values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}')";            
            sql = string.Format(sql, SQLTJ.Esc(master.Name), SQLTJ.Esc(master.Password), SQLTJ.Esc(master.Account), SQLTJ.Esc(master.Authority), SQLTJ.Esc(master.Tel), SQLTJ.Esc(master.Sex), SQLTJ.Esc(master.Stater));
            return SQLTJ.sql_load(sql);
        }
        /// <summary>
        /// 删除员工
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Boolean Delete(long id)
        {
            string sql;
            sql = "delete from Master where id=" + id;
            return SQLTJ.sql_load(sql);
        }


    }
}
