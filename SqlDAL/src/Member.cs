/*
 * Reads and changes customer rows in the Member table by building SQL text and passing it to
 * SQLTJ, which returns a DataTable for queries and a bool for commands. Text values go through
 * SQLTJ.Esc before they are put inside single quotes, while numbers, dates and strWhere filters
 * are joined in as given. Add and Update also read the Type 4 custom field definitions from
 * CustomField and expect customHash to hold a value under each of those field names.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;

namespace SqlDAL
{
    //客户
    public class Member
    {
        public Member() { }

        //判断客户代号是否存在
        public bool Exists(string code)
        {
            // All columns are selected only to count rows, so any match gives true, even when
            // several rows share the code.
            string sqlStr = "select * from Member where [Code] = '" + SQLTJ.Esc(code) + "'";
            DataTable dt = SQLTJ.SqlSelect(sqlStr);
            if (dt.Rows.Count <= 0)
                return false;
            else
                return true;
        }

        //客户代号是否存在用id
        public bool Exists(string code, long id)
        {
            // Leaves out the row with the given id, so an edited customer that keeps its own code
            // is not counted as a clash. For example, id 5 with code A01 passes unless another row
            // also has A01.
            string sqlStr = "select * from Member where [Code] = '" + SQLTJ.Esc(code) + "' and ID<>" + id + "";
            DataTable dt = SQLTJ.SqlSelect(sqlStr);
            if (dt.Rows.Count <= 0)
                return false;
            else
                return true;
        }

        //判断客户是否还存在单据里面
        public bool DataExists(long id)
        {
            // A customer referenced by any SellLog row counts as in use. Del runs no such check
            // itself.
            string sqlStr = "select id from SellLog where MemberID = " + id + "";
            DataTable dt = SQLTJ.SqlSelect(sqlStr);
            if (dt.Rows.Count <= 0)
                return false;
            else
                return true;
        }

        //客户列表
        public DataTable GetMemberList(string strWhere)
        {
            string SQLstr = "select * from Member";
            // An empty filter returns every row. A non-empty filter is added after where as raw
            // SQL, so it must already be valid.
            if (strWhere != "")
            {
                SQLstr += " where " + strWhere;
            }
            return SQLTJ.SqlSelect(SQLstr);
        }

        //得到对象实体从用id查询
        public MemberInfo GetMemberItem(long id)
        {
            DataTable dt = GetMemberList(" id=" + id);
            if (dt.Rows.Count <= 0)
                return null;

            // An empty Balance becomes 0. Birthday, Birthday_Type and id are parsed directly, so
            // an empty or malformed value in any of them throws instead of returning null.
            MemberInfo model = new MemberInfo(
                dt.Rows[0]["Code"].ToString(),
                dt.Rows[0]["Name"].ToString(),
                dt.Rows[0]["Phone"].ToString(),
                decimal.Parse(dt.Rows[0]["Balance"].ToString() == "" ? "0" : dt.Rows[0]["Balance"].ToString()),
                DateTime.Parse(dt.Rows[0]["Birthday"].ToString()),
                bool.Parse(dt.Rows[0]["Birthday_Type"].ToString()));
            model.id = int.Parse(dt.Rows[0]["id"].ToString());
            return model;
        }

        //得到对象实体从用name查询
        public MemberInfo GetMemberItem(string name)
        {
            // This lookup matches the Code column.
            DataTable dt = GetMemberList(" [Code]='" + SQLTJ.Esc(name) + "'");
            if (dt.Rows.Count <= 0)
                return null;

            MemberInfo model = new MemberInfo(
                dt.Rows[0]["Code"].ToString(),
                dt.Rows[0]["Name"].ToString(),
                dt.Rows[0]["Phone"].ToString(),
                decimal.Parse(dt.Rows[0]["Balance"].ToString() == "" ? "0" : dt.Rows[0]["Balance"].ToString()),
                DateTime.Parse(dt.Rows[0]["Birthday"].ToString()),
                bool.Parse(dt.Rows[0]["Birthday_Type"].ToString()));
            model.id = int.Parse(dt.Rows[0]["id"].ToString());
            return model;

        }

        //加客户
        public bool Add(MemberInfo member, Hashtable customHash)
        {
            string sql = "insert into Member (Name,Code,Phone,Balance,Birthday,Birthday_Type";
            // Balance and Birthday_Type go in unquoted and Birthday goes inside # marks, so all
            // three take their text from current-culture formatting.
            string sqlValues = " values ('{0}','{1}','{2}',{3},#{4}#,{5}";
            sqlValues = string.Format(sqlValues, SQLTJ.Esc(member.Name), SQLTJ.Esc(member.Code), SQLTJ.Esc(member.Phone), member.Balance, member.Birthday, member.Birthday_Type);

            CustomField custom = new CustomField();
            DataTable dt = custom.GetCustomFieldList(" Type=4");
            if (dt.Rows.Count > 0)//自定义字段
            {
                foreach (DataRow row in dt.Rows)
                {
                    sql += string.Format(",{0}", row["Field"].ToString());
                    // A missing customHash key gives null, and the ToString call then throws.
                    sqlValues += string.Format(",'{0}'", SQLTJ.Esc(customHash[row["Field"].ToString()].ToString()));
                }
            }
            sql += ")";
            sqlValues += ")";
            return SQLTJ.sql_load(sql + sqlValues);
        }

        //改客户
        public bool Update(MemberInfo member, Hashtable customHash)
        {
            // Balance is not written here; UpdateBalance sets it separately.
            string sql = "update Member set Name='{0}',Code='{1}',Phone='{2}',Birthday=#{3}#,Birthday_Type={4}";
            sql = string.Format(sql, SQLTJ.Esc(member.Name), SQLTJ.Esc(member.Code), SQLTJ.Esc(member.Phone), member.Birthday, member.Birthday_Type);

            CustomField custom = new CustomField();
            DataTable dt = custom.GetCustomFieldList(" Type=4");
            if (dt.Rows.Count > 0)//自定义字段
            {
                foreach (DataRow row in dt.Rows)
                {
                    sql += string.Format(",{0}='{1}'", row["Field"].ToString(), SQLTJ.Esc(customHash[row["Field"].ToString()].ToString()));
                }
            }
            sql += " where id=" + member.id + "";
            return SQLTJ.sql_load(sql);
        }

        //改客户余额
        public bool UpdateBalance(decimal Money, long id)
        {
            // Sets the balance to an absolute value instead of adding to it, so the caller must
            // compute the new total.
            string sql = "update Member set Balance={0} where id={1}";
            sql = string.Format(sql, Money, id);
            return SQLTJ.sql_load(sql);
        }

        //删除客户
        public bool Del(long id)
        {
            string sql = "Delete from Member where id=" + id + "";
            return SQLTJ.sql_load(sql);
        }

        //客户下拉框
        public void ComboMember(ComboBox com, bool All)
        {
            DataTable dt = GetMemberList("");
            if (All)
            {
                // The extra 全部 row with id 0 is added last, so the selection below lands on it.
                // Without All, the last customer is selected, and an empty list gives -1.
                DataRow dr = dt.NewRow();
                dr["Name"] = "全部";
                dr["id"] = 0;
                dt.Rows.Add(dr);
            }
            com.DataSource = dt;
            com.ValueMember = "id";
            com.DisplayMember = "Name";
            com.SelectedIndex = com.Items.Count == 0 ? -1 : com.Items.Count - 1;
        }
    }
}
