/*
 * Manages size classes and the sizes within each class. It covers existence checks, lookups, combo
 * box binding, and insert, update and delete of SizeClass and Size rows. Every method builds one
 * SQL string, passing text values through `SQLTJ.Esc` and writing numeric ids directly. Reads run
 * through `SQLTJ.SqlSelect` and writes through `SQLTJ.sql_load`. Methods taking raw WHERE text
 * treat an empty string as no filter.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SqlDAL
{
    public class SizeClass
	{
        #region  查询方法

        /// <summary>
        /// True when any SizeClass row has exactly this name.
        /// </summary>
        public bool ExistsClass(string Name)
        {
            string sql = "select * from SizeClass where Name='" + SQLTJ.Esc(Name) + "'";
            DataTable result = SQLTJ.SqlSelect(sql);
            if (result.Rows.Count <= 0)
            {
                return false;
            }
            return true;
            
        }

        /// <summary>
        /// 检查Name是否已经存在
        /// </summary>
        public bool Exists(string Name,long classID)
        {
            // A name counts as taken only within the given class, so two classes may share a size
            // name.
            string sql = "select * from Size where Name='" + SQLTJ.Esc(Name) + "'" + " and ClassID=" + classID;
            DataTable result = SQLTJ.SqlSelect(sql);
            if (result.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查Code是否已经存在
        /// </summary>
        public bool Exists(string Code)
        {
            // Codes are checked across all classes, unlike names.
            string sql = "select * from Size where Code='" + SQLTJ.Esc(Code) + "'";
            DataTable result = SQLTJ.SqlSelect(sql);
            if (result.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 根据where过滤条件得到一条记录
        /// </summary>
        public SizeInfo GetSizeItem(string strWhere)
        {
            // Returns null when no row matches; otherwise only the first row is used. ID is set
            // after construction because the constructor does not take it.
            string sql = "select id,Name,Code,ClassID from Size ";
            if (strWhere != "")
            {
                sql = sql + " where " + strWhere;
            }
            DataTable ds = SQLTJ.SqlSelect(sql);
            if (ds.Rows.Count <= 0) return null;
            SizeInfo model = new SizeInfo(ds.Rows[0]["Name"].ToString(),long.Parse(ds.Rows[0]["ClassID"].ToString()),ds.Rows[0]["Code"].ToString());
            model.ID=long.Parse(ds.Rows[0]["id"].ToString());
            return model;
        }

        /// <summary>
        /// 根据分类得到尺码组
        /// </summary>
        public List<string> GetSizes(long ClassID)
        {
            // An unknown ClassID gives an empty list, not null.
            string sql = "select Name from Size where ClassID=" + ClassID;
            DataTable dt = SQLTJ.SqlSelect(sql);
            List<string> Sizes = new List<string>();
            foreach (DataRow dr in dt.Rows)
            {
                Sizes.Add(dr["Name"].ToString());
            }
            return Sizes;
        }
        /// <summary>
        /// 根据过滤条件得到记录列表
        /// </summary>
        public DataTable GetSizeList(string strWhere)
        {
            // Reads from `View_Size` rather than the Size table, so the columns are those of that
            // view.
            string sql = "select * from View_Size";
            if (strWhere != "")
            {
                sql = sql + " where " + strWhere;
            }
            return SQLTJ.SqlSelect(sql);
        }

        /// <summary>
        /// 得到一个下拉框列表
        /// </summary>
        public void GetClassItems(string strWhere, ComboBox com)
        {
            string sql = "select id,Name from SizeClass";
            if (strWhere != "")
            {
                sql = sql + " where " + strWhere;
            }
            // `ValueMember` and `DisplayMember` name the id and Name columns of the bound table.
            com.DataSource = SQLTJ.SqlSelect(sql);
            com.ValueMember = "id";
            com.DisplayMember = "Name";
        }

        #endregion

        #region  业务函数
        /// <summary>
        /// 更新记录
        /// </summary>
        public bool UpdateClass(SizeClassInfo sizeClass)
        {
            // The id is written as a number; only Name goes through `SQLTJ.Esc`.
            string sql = "update SizeClass set Name='{0}' where id=" + sizeClass.ID;
            sql = string.Format(sql, SQLTJ.Esc(sizeClass.Name));
            return SQLTJ.sql_load(sql);
        }

        /// <summary>
        /// 增加记录
        /// </summary>
        public bool AddClass(SizeClassInfo sizeClass)
        {
            string sql = "insert into SizeClass (Name) values ('{0}')";
            sql=string.Format(sql,SQLTJ.Esc(sizeClass.Name));
            return SQLTJ.sql_load(sql);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        public bool DelClass(string strWhere)
        {
            // An empty `strWhere` deletes every SizeClass row. Size rows are not touched by this
            // method.
            string sql = "delete from SizeClass";
            if (strWhere != "")
            {
                sql += " where " + strWhere;
            }
            return SQLTJ.sql_load(sql);
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        public bool UpdateSize(SizeInfo size)
        {
            // Changing ClassID moves the size to another class. No duplicate check runs here.
            string sql = "update Size set Name='{0}',Code='{1}',ClassID={2} where id=" + size.ID;
            sql = string.Format(sql,SQLTJ.Esc(size.Name),SQLTJ.Esc(size.Code),size.ClassID);
            return SQLTJ.sql_load(sql);
        }

        /// <summary>
        /// 增加记录
        /// </summary>
        public bool AddSize(SizeInfo size)
        {
            // `Exists` performs the name and code checks separately; this insert runs none.
            string sql = "insert into Size (Name,Code,ClassID) values ('{0}','{1}',{2})";
            sql = string.Format(sql, SQLTJ.Esc(size.Name),SQLTJ.Esc(size.Code),size.ClassID);
            return SQLTJ.sql_load(sql);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        public bool DelSize(string strWhere)
        {
            // An empty `strWhere` deletes every Size row.
            string sql = "delete from Size";
            if (strWhere != "")
            {
                sql += " where " + strWhere;
            }
            return SQLTJ.sql_load(sql);
        }

        #endregion
    }
}
