/*
 * Looks up, adds, edits and deletes staff records and binds them to a combo box. Name checks come
 * in two forms: one for a new record and one that skips the record being edited. Both
 * `GetStaffItem` overloads read through `GetStaffList` and map the first row to a `StaffInfo`.
 * `ComboStaff` uses the same list with no filter.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace SqlDAL
{
    public class Staff
	{
        #region  查询方法
        /// <summary>
        /// 检查用户是否已经存在
        /// </summary>
        public bool Exists(string Name)
        {
            string sql = "select * from Staff where [Name] = '" + SQLTJ.Esc(Name) + "'";
            DataTable result = SQLTJ.SqlSelect(sql);
            if (result.Rows.Count <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Excludes the row with this id, so an edited record keeping its own name is not a
        /// duplicate.
        /// </summary>
        public bool Exists(string Name,long id)
        {
            string sql = "select * from Staff where [Name] = '" + SQLTJ.Esc(Name) + "' and ID<>" + id;
            DataTable result = SQLTJ.SqlSelect(sql);
            if (result.Rows.Count <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 根据where过滤条件得到记录列表
        /// </summary>
        public DataTable GetStaffList(string strWhere)
        {
            // An empty `strWhere` returns every staff row.
            string sql = "select * FROM Staff";
            if (strWhere != "")
            {
                sql = sql + " where " + strWhere;
            }
            return SQLTJ.SqlSelect(sql);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public StaffInfo GetStaffItem(long id)
        {
            // Returns null when no row matches. Sex and id are read with `int.Parse`.
            DataTable ds = GetStaffList(" id=" + id);
            if (ds.Rows.Count <= 0) return null;
            StaffInfo model = new StaffInfo(ds.Rows[0]["Address"].ToString(), ds.Rows[0]["Name"].ToString(), ds.Rows[0]["TelePhone"].ToString(), int.Parse(ds.Rows[0]["sex"].ToString()), ds.Rows[0]["Remark"].ToString());
            model.ID = int.Parse(ds.Rows[0]["id"].ToString());
            return model;
        }
        /// <summary>
        /// Same mapping as the id overload. If several staff share the name, the first row is used.
        /// </summary>
        public StaffInfo GetStaffItem(string name)
        {
            DataTable ds = GetStaffList(" [Name]='" + SQLTJ.Esc(name) + "'");
            if (ds.Rows.Count <= 0) return null;
            StaffInfo model = new StaffInfo(ds.Rows[0]["Address"].ToString(), ds.Rows[0]["Name"].ToString(), ds.Rows[0]["TelePhone"].ToString(), int.Parse(ds.Rows[0]["sex"].ToString()), ds.Rows[0]["Remark"].ToString());
            model.ID = int.Parse(ds.Rows[0]["id"].ToString());
            return model;
        }

        #endregion

        #region  业务函数

        public bool Add(StaffInfo staff)
        {
            // Sex is written as a number and the other fields as quoted text passed through
            // `SQLTJ.Esc`; the id column is not supplied.
            string sql = "insert into Staff (Name,Sex,Address,TelePhone,Remark) values ('{0}',{1},'{2}','{3}','{4}')";
            sql = string.Format(sql, SQLTJ.Esc(staff.Name), staff.Sex, SQLTJ.Esc(staff.Address), SQLTJ.Esc(staff.Telephone), SQLTJ.Esc(staff.Remark));
            return SQLTJ.sql_load(sql);
        }

        public bool Update(StaffInfo staff)
        {
            // Finds the row by `staff.ID` and overwrites all five editable columns.
            string sql = "update Staff set Name='{0}',Sex={1},Address='{2}',TelePhone='{3}',Remark='{4}' where id={5}";
            sql = string.Format(sql, SQLTJ.Esc(staff.Name), staff.Sex, SQLTJ.Esc(staff.Address), SQLTJ.Esc(staff.Telephone), SQLTJ.Esc(staff.Remark),staff.ID);
            return SQLTJ.sql_load(sql);
        }

        public bool Del(long id)
        {
            string sql = "delete from Staff where id = " + id;
            return SQLTJ.sql_load(sql);
        }

        /// <summary>
        /// 绑定员工下拉框
        /// </summary>
        public void ComboStaff(ComboBox com, bool All)
        {
            // With All set, a row named 全部 with id 0 is appended to the in-memory table only. The
            // last item is then selected, so that row starts selected. Without All the last staff
            // row is selected, or nothing when the table is empty.
            DataTable dt = GetStaffList("");
            if (All)
            {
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
        #endregion
    }
}
