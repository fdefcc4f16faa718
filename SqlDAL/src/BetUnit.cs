/*
 * Reads and writes rows of the BetUnit table and maps them to BetUnitInfo objects. Every method
 * builds a SQL string and runs it through SQLTJ: SqlSelect for reads and sql_load for writes. Text
 * values go through SQLTJ.Esc before being placed inside quotes, while ids are concatenated as
 * numbers. Add and Update also write the custom columns listed by CustomField with Type=3, taking
 * their values from a Hashtable keyed by column name. ComboBetUnit binds the whole table to a
 * WinForms ComboBox.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;

namespace SqlDAL
{
    /// <summary>
    /// Stateless: every method opens its own query, so instances can be created freely and share
    /// nothing.
    /// </summary>
    public class BetUnit
    {
        public BetUnit() { }

        #region 查询判断    

        /// <summary>
        /// Returns true when at least one BetUnit row has this exact name, for example to reject a
        /// duplicate before Add.
        /// </summary>
        public bool Exists(string Name)
        {
            string sql = "select * from BetUnit where [Name] = '" + SQLTJ.Esc(Name) + "'";
            DataTable dt = SQLTJ.SqlSelect(sql);
            if (dt.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same duplicate check, but the row with the given id is excluded, so a unit being edited
        /// that keeps its own name is not reported as a clash.
        /// </summary>
        public bool Exists(string Name, long id)
        {
            string sql = "select * from BetUnit where [Name] = '" + SQLTJ.Esc(Name) + "' and id<>" + id;
            DataTable dt = SQLTJ.SqlSelect(sql);
            if (dt.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns true when the unit is referenced elsewhere: as BetUnitID in Talon, or as
        /// SupplyID of a Pay row with UnitType=1, which is the type Pay uses for BetUnit.
        /// </summary>
        public bool DataExists(long id)
        {
            // The UNION only needs to return a row; any match in either table makes Rows.Count
            // positive.
            string sql = "select BetUnitID from Talon where BetUnitID = " + id + " union select SupplyID from Pay where UnitType=1 and SupplyID = " + id;
            DataTable dt = SQLTJ.SqlSelect(sql);
            if (dt.Rows.Count > 0)
                return true;
            else
                return false;
        }

        #endregion

        #region 查询

        /// <summary>
        /// 查询对象
        /// </summary>
        /// <param name="strWhere">查询语句</param>
        public DataTable GetBetUnitList(string strWhere)
        {
            string strsql = "select * from BetUnit";
            // An empty strWhere returns every row. Any other text is appended after " where " as a
            // complete condition, so the caller must not include the keyword itself.
            if (strWhere != "")
            {
                strsql = strsql + " where " + strWhere;
            }
            return SQLTJ.SqlSelect(strsql);
        }
        /// <summary>
        /// 得到对象实体
        /// </summary>
        public BetUnitInfo GetBetUnitItem(long id)
        {
            // Only the first matching row is mapped; when no row matches, the method returns null
            // rather than an empty object.
            DataTable ds = GetBetUnitList(" id=" + id);
            if (ds.Rows.Count > 0)
            {
                // A NULL Balance reads back as an empty string, so it is replaced by "0" before
                // parsing (an empty Balance gives 0m). The id is not a constructor argument, so it
                // is set through the initializer.
                return new BetUnitInfo(ds.Rows[0]["Name"].ToString(),
                    ds.Rows[0]["Linkmen"].ToString(), ds.Rows[0]["Address"].ToString(),
                    ds.Rows[0]["Phone"].ToString(), ds.Rows[0]["Bank"].ToString(), ds.Rows[0]["Baccount"].ToString(),
                    decimal.Parse(ds.Rows[0]["Balance"].ToString() == "" ? "0" : ds.Rows[0]["Balance"].ToString()))
                {
                    id = long.Parse(ds.Rows[0]["id"].ToString())
                };
            }
            else
                return null;
        }

        public BetUnitInfo GetBetUnitItem(string name)
        {
            // Looks up by exact name and maps only the first row; null when the name is absent.
            DataTable ds = GetBetUnitList(" [Name]='" + SQLTJ.Esc(name) + "'");
            if (ds.Rows.Count > 0)
            {
                return new BetUnitInfo(ds.Rows[0]["Name"].ToString(),
                    ds.Rows[0]["Linkmen"].ToString(), ds.Rows[0]["Address"].ToString(),
                    ds.Rows[0]["Phone"].ToString(), ds.Rows[0]["Bank"].ToString(), ds.Rows[0]["Baccount"].ToString(),
                    decimal.Parse(ds.Rows[0]["Balance"].ToString() == "" ? "0" : ds.Rows[0]["Balance"].ToString()))
                {
                    id = long.Parse(ds.Rows[0]["id"].ToString())
                };
            }
            else
                return null;
        }

        #endregion

        #region 添加 修改 删除
        /// <summary>
        /// 添加经手人
        /// </summary>
        public bool Add(BetUnitInfo betUnit, Hashtable customHash)
        {
            // The column list and the values list are built side by side and must keep the same
            // order: the six fixed columns here match the six placeholders in the values string.
            string sqlstr1 = "insert into BetUnit (Name,Linkmen,Address,Phone,Bank,Baccount";
            string sqlstr2 = " values('{0}','{1}','{2}','{3}','{4}','{5}'";
            sqlstr2 = string.Format(sqlstr2, SQLTJ.Esc(betUnit.Name), SQLTJ.Esc(betUnit.Linkmen), SQLTJ.Esc(betUnit.Address), SQLTJ.Esc(betUnit.Phone), SQLTJ.Esc(betUnit.Bank), SQLTJ.Esc(betUnit.Baccount));
            CustomField custom = new CustomField();

            // Each custom field of Type=3 adds one column name and one quoted value. customHash
            // must hold a key for every such field; a missing key gives null, and calling ToString
            // on it throws.
            DataTable dt = custom.GetCustomFieldList(" Type=3");
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    sqlstr1 = sqlstr1 + "," + dr["Field"].ToString();
                    sqlstr2 = sqlstr2 + ",'" + SQLTJ.Esc(customHash[dr["Field"].ToString()].ToString()) + "'";
                }
            }

            // Both halves are closed only after the custom columns have been appended, and are
            // then joined into a single INSERT.
            sqlstr1 = sqlstr1 + ")";
            sqlstr2 = sqlstr2 + ")";

            // Returns whatever sql_load reports for the statement; Balance is not written here, so
            // it keeps the table's default.
            return SQLTJ.sql_load(sqlstr1 + sqlstr2);
        }
        /// <summary>
        /// 修改经手人
        /// </summary>
        public bool Update(BetUnitInfo betUnit, Hashtable customHash)
        {
            // Balance is not in the SET list, so editing a unit never changes it; Pay.Add is what
            // changes Balance.
            string sqlstr = "update BetUnit set Name='{0}',Linkmen='{1}',Address='{2}',Phone='{3}',Bank='{4}',Baccount='{5}' ";
            sqlstr = string.Format(sqlstr, SQLTJ.Esc(betUnit.Name), SQLTJ.Esc(betUnit.Linkmen), SQLTJ.Esc(betUnit.Address), SQLTJ.Esc(betUnit.Phone), SQLTJ.Esc(betUnit.Bank), SQLTJ.Esc(betUnit.Baccount));
            CustomField custom = new CustomField();

            // Custom columns of Type=3 are appended as extra col='value' pairs, with the same key
            // requirement on customHash as in Add.
            DataTable dt = custom.GetCustomFieldList(" Type=3");
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    sqlstr += string.Format(",{0}='{1}'", dr["Field"].ToString(),
                        SQLTJ.Esc(customHash[dr["Field"].ToString()].ToString()));
                }
            }

            // The WHERE clause comes last, after every SET pair, so the statement stays valid when
            // custom fields are present.
            sqlstr += " where id=" + betUnit.id;

            return SQLTJ.sql_load(sqlstr);
        }
        /// <summary>
        /// 删除往来单位
        /// </summary>
        /// <param name="id">删除Id</param>
        /// <returns>删除结果</returns>
        public bool Del(long id)
        {
            // No reference check is run here; DataExists is the separate test for Talon and Pay
            // rows.
            string sqlstr = "Delete from BetUnit where id=" + id;
            return SQLTJ.sql_load(sqlstr);
        }
        #endregion
        
        #region 加一个下拉框

        //此处的函数主要是给ComboBox加一个选项：全部，可以在不指定查询条件时显示该选项
        public void ComboBetUnit(ComboBox com, Boolean All)
        {
            // All units are loaded. With All set, an extra in-memory row named 全部 with id 0 is
            // added; it is never written back to the database.
            DataTable data = GetBetUnitList("");
            if (All)
            {
                DataRow row = data.NewRow();
                row["Name"] = "全部";
                row["id"] = 0;
                data.Rows.Add(row);
            }
            com.DataSource = data;
            com.ValueMember = "id";
            com.DisplayMember = "Name";
            // Selects the last item, which is the added 全部 row when All is true. With no rows, the
            // index is -1. For example, three units and All true give four items, and index 3 is
            // chosen.
            com.SelectedIndex = com.Items.Count == 0 ? -1 : com.Items.Count - 1;
        }

        #endregion
    }
    /// <summary>
    /// Plain data holder for one BetUnit row; the parameterised constructor fills every field
    /// except id.
    /// </summary>
    public class BetUnitInfo
    {
        public BetUnitInfo()
        { }
        public BetUnitInfo(string name, string linkmen, string address, string phone, string bank, string baccount, decimal balance)
        {
            _name = name;
            _linkmen = linkmen;
            _address = address;
            _phone = phone;
            _bank = bank;
            _baccount = baccount;
            _balance = balance;
        }
        #region Model
        private long _id;
        private string _name;
        private string _linkmen;
        private string _address;
        private string _phone;
        private string _bank;
        private string _baccount;
        private decimal _balance;
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        public string Linkmen
        {
            set { _linkmen = value; }
            get { return _linkmen; }
        }
        public string Address
        {
            set { _address = value; }
            get { return _address; }
        }
        public string Phone
        {
            set { _phone = value; }
            get { return _phone; }
        }
        public string Bank
        {
            set { _bank = value; }
            get { return _bank; }
        }
        public string Baccount
        {
            set { _baccount = value; }
            get { return _baccount; }
        }
        public decimal Balance
        {
            set { _balance = value; }
            get { return _balance; }
        }
        #endregion Model
    
    }
}
