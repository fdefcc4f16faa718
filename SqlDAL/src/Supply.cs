/*
 * Builds SQL text for the Supply table and runs it through SQLTJ, where SqlSelect returns a
 * DataTable and sql_load returns a bool for writes. GetSupplyList is the shared query that both
 * GetSupplyItem overloads and ComboSupply build on. Add and Update both read the custom field rows
 * of Type=2 through CustomField and append one column per row, taking each value from a caller
 * Hashtable keyed by field name. SupplyInfo carries one supplier row's values between this class
 * and its callers, with id filled in separately from the other fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;

namespace SqlDAL
{
	/// <summary>
	/// Supply 的摘要说明。
	/// </summary>
	public class Supply
	{
		#region Supply接口
        public Supply()
		{
		}
        /// <summary>
        /// 供应商存在验证
        /// </summary>
        /// <param name="Name">名称</param>
        /// <returns>True</returns>
        public Boolean Exists(string Name)
        {
            // Returns true when any row already has this exact name, so a new supplier can be
            // checked before insert.
            string Strsql = "select * from Supply where [Name] = '" + SQLTJ.Esc(Name) + "'";
            DataTable Dt_Supply = SQLTJ.SqlSelect(Strsql);
            if (Dt_Supply.Rows.Count > 0) { return true; } else { return false; }
        }
         /// <summary>
        /// 供应商存在验证
        /// </summary>
        /// <param name="Name">名称</param>
        /// <returns>True</returns>
        public Boolean Exists(string Name, long id)
        {
            // Excludes the row with the given id, so a supplier being edited does not collide with
            // itself; renaming supplier 5 to a name only row 5 holds returns false.
            string Strsql = "select * from Supply where [Name] = '" + SQLTJ.Esc(Name) + "' and ID<>" + id;
            DataTable Dt_Supply = SQLTJ.SqlSelect(Strsql);
            if (Dt_Supply.Rows.Count > 0) { return true; } else { return false; }
        }
        /// <summary>
        /// 是否在Deposit表中使用
        /// </summary>
        /// <param name="id">供应商ID</param>
        /// <returns></returns>
        public bool DataExists(long id)
        {
            // Reports whether any Deposit row still refers to this supplier id.
            string Strsql = "select id from Deposit where SupplyID = " + id;            
            DataTable Dt_Supply = SQLTJ.SqlSelect(Strsql);
            if (Dt_Supply.Rows.Count > 0) { return true; } else { return false; }
        }
        /// <summary>
        /// 查询供应商
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>DataTable</returns>
        public DataTable GetSupplyList(string strWhere)
        {
            string Strsql = "select * from Supply";
            // An empty string means no filter, so every supplier row is returned.
            if (strWhere != "")
            {
                Strsql = Strsql + " where " + strWhere;
            }
            return SQLTJ.SqlSelect(Strsql);
        }
        /// <summary>
        /// 查询供应商Item
        /// </summary>
        /// <param name="id">查询ID</param>
        /// <returns>SupplyInfo</returns>
        public SupplyInfo GetSupplyItem(long id)
        {
            // Reuses GetSupplyList with a filter such as " id=5"; only the first returned row is
            // read.
            DataTable Dt_Supply = GetSupplyList(" id=" + id);
            if (Dt_Supply.Rows.Count > 0)
            {
                // An empty Balance text, as from a database null, is replaced by "0" before
                // decimal.Parse, so such a supplier gets a balance of 0.
                SupplyInfo SupplyItem = new SupplyInfo(Dt_Supply.Rows[0]["Name"].ToString(), Dt_Supply.Rows[0]["Linkmen"].ToString(),
                    Dt_Supply.Rows[0]["Address"].ToString(), Dt_Supply.Rows[0]["Phone"].ToString(), Dt_Supply.Rows[0]["Bank"].ToString(), Dt_Supply.Rows[0]["Baccount"].ToString(), decimal.Parse(Dt_Supply.Rows[0]["Balance"].ToString() == "" ? "0" : Dt_Supply.Rows[0]["Balance"].ToString()));
                // The constructor takes no id, so it is set afterwards from the row.
                SupplyItem.id = int.Parse(Dt_Supply.Rows[0]["id"].ToString());              
                return SupplyItem;
            }
            // Returns null when no row matches, so callers must check before use.
            return null;
        }
        /// <summary>
        /// 查询供应商Item
        /// </summary>
        /// <param name="name">供应商名称</param>
        /// <returns>SupplyInfo</returns>
        public SupplyInfo GetSupplyItem(string name)
        {
          
            // If several rows share the name, only the first returned row is used.
            DataTable Dt_Supply = GetSupplyList(" [Name]='" + SQLTJ.Esc(name) + "'");
            if (Dt_Supply.Rows.Count > 0)
            {
                SupplyInfo SupplyItem = new SupplyInfo(Dt_Supply.Rows[0]["Name"].ToString(), Dt_Supply.Rows[0]["Linkmen"].ToString(),
                    Dt_Supply.Rows[0]["Address"].ToString(), Dt_Supply.Rows[0]["Phone"].ToString(), Dt_Supply.Rows[0]["Bank"].ToString(), Dt_Supply.Rows[0]["Baccount"].ToString(), decimal.Parse(Dt_Supply.Rows[0]["Balance"].ToString() == "" ? "0" : Dt_Supply.Rows[0]["Balance"].ToString()));
                SupplyItem.id = int.Parse(Dt_Supply.Rows[0]["id"].ToString());
                return SupplyItem;
            }
            return null;
        }
        /// <summary>
        /// 增加供应商
        /// </summary>
        /// <param name="supply">SupplyInfo</param>
        /// <param name="customHash">用户自定义Hash</param>
        public bool Add(SupplyInfo supply, Hashtable customHash)
        {
            // The column list and value list are built as two parallel strings, so every column
            // appended here must get a value at the same position below.
            string fieldStr = "insert into Supply (Name,Linkmen,Address,Phone,Bank,Baccount,Balance ";
            // Balance is always inserted as 0, whatever supply.Balance holds.
            string valueStr = " values ('{0}','{1}','{2}','{3}','{4}','{5}',0 ";
            valueStr = string.Format(valueStr, SQLTJ.Esc(supply.Name), SQLTJ.Esc(supply.Linkmen), SQLTJ.Esc(supply.Address), SQLTJ.Esc(supply.Phone), SQLTJ.Esc(supply.Bank), SQLTJ.Esc(supply.Baccount));
           
            CustomField customField = new CustomField();
            // Each Type=2 row's Field column names an extra Supply column to fill.
            DataTable dtcustomField = customField.GetCustomFieldList(" Type=2");
            if (dtcustomField.Rows.Count > 0)
            {
                foreach (DataRow row in dtcustomField.Rows)
                {
                    fieldStr = fieldStr + string.Format(",{0}", row["Field"].ToString());

                    // customHash must hold a key for every such field name; a missing key yields
                    // null and the ToString call throws a NullReferenceException.
                    valueStr = valueStr + string.Format(",'{0}'", SQLTJ.Esc(customHash[row["Field"].ToString()].ToString()));
                }
            }
            // Both parenthesised lists are closed only after all custom columns are appended.
            fieldStr += ")";
            valueStr += ")";
            return SQLTJ.sql_load(fieldStr + valueStr);
        }
        /// <summary>
        /// 修改供应商
        /// </summary>
        /// <param name="supply">SupplyInfo</param>
        /// <param name="customHash">用户自定义Hash</param>
        public bool Update(SupplyInfo supply, Hashtable customHash)
        {
            // Balance is left out here, so editing a supplier never changes its balance;
            // UpdateBalance does that.
            string fieldStr = "update Supply set Name='{0}',Linkmen='{1}',Address='{2}',Phone='{3}',Bank='{4}',Baccount='{5}' ";
            fieldStr = string.Format(fieldStr, SQLTJ.Esc(supply.Name), SQLTJ.Esc(supply.Linkmen), SQLTJ.Esc(supply.Address), SQLTJ.Esc(supply.Phone), SQLTJ.Esc(supply.Bank), SQLTJ.Esc(supply.Baccount));

            CustomField customField = new CustomField();
            DataTable dtcustomField = customField.GetCustomFieldList(" Type=2");
            if (dtcustomField.Rows.Count > 0)
            {
                foreach (DataRow row in dtcustomField.Rows)
                {
                    fieldStr = fieldStr + string.Format(",{0}='{1}'", row["Field"].ToString(), SQLTJ.Esc(customHash[row["Field"].ToString()].ToString()));
                }
            }
            // supply.id selects the row, so it must come from a loaded supplier; with the default
            // 0 the update matches only a row whose id is 0.
            fieldStr = fieldStr + " where id=" + supply.id;
            return SQLTJ.sql_load(fieldStr);
        }
        /// <summary>
        /// 修改供应商余额
        /// </summary>
        /// <param name="Money">金额</param>
        /// <param name="id">供应商ID</param>
        /// <returns>BOOL</returns>
        public bool UpdateBalance(decimal Money, long id)
        {
            // Money replaces the stored balance rather than being added to it.
            string Strsql = "update Supply set Balance={0} where id={1}";
            Strsql = string.Format(Strsql, Money, id);
            return SQLTJ.sql_load(Strsql);
        }
        /// <summary>
        /// 删除供应商
        /// </summary>
        /// <param name="id">供应商ID</param>
        public bool Del(long id)
        {
            // DataExists is not consulted here; a supplier still used in Deposit is deleted only
            // if the database allows it.
            string Strsql = "Delete from Supply where id=" + id;
            return SQLTJ.sql_load(Strsql); ;
        }
        /// <summary>
        /// 绑定下拉列表
        /// </summary>
        /// <param name="com"></param>
        public void ComboSupply(ComboBox com,bool All)
        {
            // Loads every supplier without a filter.
            DataTable dt = GetSupplyList("");
            if(All)
            {
                // The "全部" row is given id 0 and added at the end of the table.
                DataRow dr = dt.NewRow();
                dr["Name"] = "全部";
                dr["id"] = 0;
                dt.Rows.Add(dr);
            }

            com.DataSource = dt;
            com.ValueMember = "id";
            com.DisplayMember = "Name";
            // Selects the last item, which is the "全部" row when All is true; with 3 suppliers plus
            // "全部" there are 4 items and index 3 is chosen, and an empty list gives -1.
            com.SelectedIndex = com.Items.Count == 0 ? -1 : com.Items.Count - 1;
        }
		#endregion		
	
	}
    #region SupplyInfo
    /// <summary>
    /// 供应商信息类
    /// </summary>
    public class SupplyInfo
    {
        /// <summary>
        /// Backing fields for the properties below; _balance defaults to 0 when the parameterless
        /// constructor is used.
        /// </summary>
        private int _id;
        private string _name;
        private string _linkmen;
        private string _address;
        private string _phone;
        private string _bank;
        private string _baccount;
        private decimal _balance;
       
        #region 构造
        public SupplyInfo() { }
        /// <summary>
        /// Fills every field except _id, which callers set through the id property.
        /// </summary>
        public SupplyInfo(string name, string linkmen, string address, string phone, string bank, string baccount,decimal balance)
        {
            _name = name;
            _linkmen = linkmen;
            _address = address;
            _phone = phone;
            _bank = bank;
            _baccount = baccount;
            _balance = balance;
        }
        #endregion

        #region 实体
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Linkmen
        {
            get { return _linkmen; }
            set { _linkmen = value; }
        }
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }
        public string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }
        public string Bank
        {
            get { return _bank; }
            set { _bank = value; }
        }
        public string Baccount
        {
            get { return _baccount; }
            set { _baccount = value; }
        }
        public decimal Balance
        {
            get { return _balance; }
            set { _balance = value; }
        }
        #endregion
    }
    #endregion
}
