/*
 * Brand rows are read and written by building SQL text and handing it to SQLTJ, which returns a
 * DataTable for queries and a bool for statements. Exists checks whether a brand name is taken.
 * DataExists checks whether any Goods row still points at a brand id, so callers can test both
 * before Add or Del. BindCombo and BindList load the brand list straight into WinForms controls,
 * with Name shown and id as the value.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SqlDAL
{
    public class Brand
    {
        public Boolean Exists(string Name)
        {
            string sql;
            // Name is passed through SQLTJ.Esc before it is placed between the quotes, and any
            // returned row counts as a match.
            sql = "select * from brand where Name='" + SQLTJ.Esc(Name) + "'";
            DataTable dt1 = SQLTJ.SqlSelect(sql);
            if (dt1.Rows.Count > 0)
                return true;
            return false;
        }
        public Boolean DataExists(long id)
        {
            string sql;
            // This queries Goods, not Brand: true means at least one product still carries this
            // BrandID.
            sql = "select * from Goods where BrandID=" + id;
            DataTable dt1 = SQLTJ.SqlSelect(sql);
            if (dt1.Rows.Count > 0)
                return true;
            return false;
        }
        /// <summary>
        /// 修改品牌
        /// </summary>
        /// <param name="brand"></param>
        /// <returns></returns>
        public Boolean Update(BrandInfo brand)
        {
            string sql;
            // The id is concatenated first, and string.Format then fills the escaped name into the
            // {0} slot.
            sql = "update brand set Name='{0}' where id=" + brand.ID;
            sql = string.Format(sql, SQLTJ.Esc(brand.Name));
            return SQLTJ.sql_load(sql);
        }
        /// <summary>
        /// 添加品牌
        /// </summary>
        /// <param name="brand"></param>
        /// <returns></returns>
        public bool Add(BrandInfo brand)
        {
            string sql;
            sql = "insert into brand (Name) values ('{0}')";
            sql = string.Format(sql, SQLTJ.Esc(brand.Name));
            return SQLTJ.sql_load(sql);
        }
        /// <summary>
        /// 删除品牌
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Del(long id)
        {
            string sql;
            sql = "Delete from Brand where id=" + id;
            return SQLTJ.sql_load(sql);
        }
        /// <summary>
        /// 绑定下拉框
        /// </summary>
        /// <param name="com"></param>
        /// <param name="type"></param>
        public void BindCombo(ComboBox com, Boolean type)
        {
            string sql;
            sql = "select id,[Name] from Brand order by [Name]";
            DataTable dt = SQLTJ.SqlSelect(sql);
            // When type is true, an extra row named 全部 with id 0 is added after the sorted rows,
            // so it appears last in the list.
            if (type)
            {
                DataRow NewRow = dt.NewRow();
                NewRow["Name"] = "全部";
                NewRow["id"] = 0;
                dt.Rows.Add(NewRow);
            }
            com.DataSource = dt;
            com.DisplayMember = "Name";
            com.ValueMember = "id";
            // This selects the last row. That is the 全部 row when type is true, and otherwise the
            // alphabetically last brand. With an empty table and type false it sets -1, which
            // means no selection.
            com.SelectedIndex = dt.Rows.Count - 1;
        }

        public DataTable GetList(String strWhere)
        {
            string sql;
            sql = "select * from Brand";
            // An empty string returns every brand. Any other text is appended verbatim as the
            // where clause, so it must be valid SQL for the Brand table.
            if (strWhere != "")
            {
                sql = sql + " where " + strWhere;
            }
            return SQLTJ.SqlSelect(sql);
        }
        public void BindList(ListBox list, String strWhere)
        {
            list.DataSource = GetList(strWhere);
            list.DisplayMember = "Name";
            list.ValueMember = "id";
        }
    }
}
