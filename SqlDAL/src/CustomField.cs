/*
 * Custom fields are extra text columns added to one of four existing tables, and each one is
 * recorded in a CustomField row. Add first appends the column through ADOX on its own ADODB
 * connection, and only then inserts the metadata row through SQLTJ. Delete drops the column the
 * same way and then deletes the metadata row. If the schema change throws, both return false
 * before any metadata is touched. Update changes only the metadata row and never alters the column
 * itself.
 */
using System;
using System.Data;
using ADODB;
using ADOX;

namespace SqlDAL
{
    public class CustomField
    {
        public CustomField()
        { }

        /// <summary>
        /// 查询数据列表
        /// </summary>
        /// <param name="strWhere">查询条件，为空则查询全部</param>
        /// <returns></returns>
        public DataTable GetCustomFieldList(string strWhere)
        {
            string sql;
            sql = "Select * from CustomField";
            if (strWhere != "")
            {
                sql = sql + " where " + strWhere;
            }
            return SQLTJ.SqlSelect(sql);
        }
        /// <summary>
        /// 添加自定义字段
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Add(CustomFieldInfo model)
        {
            string connstring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=./D/default.luck;Jet OLEDB:System Database=./D/s.luck;User ID=app_user;Password=YOUR_PASSWORD;";
            string tbname="";            
            // Type picks the table: 1 Goods, 2 Supply, 3 BetUnit, 4 Member. Any other value leaves
            // tbname empty.
            switch (model.Type)
            {
                case 1:
                    tbname = "Goods";
                    break;
                case 2:
                    tbname = "Supply"; 
                    break;
                case 3:
                    tbname = "BetUnit"; 
                    break;
                case 4:
                    tbname = "Member"; 
                    break;
            }

            Catalog cat = new Catalog();
            Connection con = new Connection();
            con.Open(connstring, null, null, -1);
            cat.ActiveConnection = con;
            // This lookup is outside the try, so a table it cannot find throws to the caller
            // instead of returning false.
            Table table = cat.Tables[tbname];
            try
            {
                Column newColumn = new Column();
                newColumn.Name = model.Field;
                newColumn.ParentCatalog = cat;
                // Allowing zero length lets rows hold empty strings in the new column.
                newColumn.Properties["jet oledb:allow zero length"].Value = true;
                // The column is always adVarWChar, sized by model.Length, whatever model.FieldType
                // says; FieldType is only stored as text in CustomField.
                table.Columns.Append(newColumn, ADOX.DataTypeEnum.adVarWChar, model.Length);
            }
            catch
            {
                return false;
            }
            finally
            {
                ((cat.ActiveConnection) as Connection).Close();
                // The finally block runs on both the success path and the return false path,
                // closing the connection and detaching the catalog from it.
                cat.ActiveConnection = null;
                cat = null;
            }

            string sql;
            sql = "insert into CustomField (Field,FieldName,FieldType,Info,Length,Type) values('{0}','{1}','{2}','{3}',{4},{5}) ";
            sql = string.Format(sql, SQLTJ.Esc(model.Field), SQLTJ.Esc(model.FieldName), SQLTJ.Esc(model.FieldType), SQLTJ.Esc(model.Info), model.Length, model.Type);
            return SQLTJ.sql_load(sql);
        }
        /// <summary>
        /// 修改自定义字段
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(CustomFieldInfo model)
        {
            string sql;
            // The new Length is saved here, but the real column keeps the size set in Add. A
            // changed Field is stored only in the metadata, and Delete later drops the column by
            // this stored Field name.
            sql = "update CustomField set Field='{0}',FieldName='{1}',FieldType='{2}',Info='{3}',Length={4} where ID={5}";
            
            sql = string.Format(sql, SQLTJ.Esc(model.Field), SQLTJ.Esc(model.FieldName), SQLTJ.Esc(model.FieldType), SQLTJ.Esc(model.Info), model.Length, model.ID);
            return SQLTJ.sql_load(sql);
        }

        public bool Delete(CustomFieldInfo model)
        {
            string connstring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=./D/default.luck;Jet OLEDB:System Database=./D/s.luck;User ID=app_user;Password=YOUR_PASSWORD;";
            Catalog cat = new Catalog();
            Connection con = new Connection();
            con.Open(connstring, null, null, -1);
            cat.ActiveConnection = con;
            string tbname="";

            switch (model.Type)
            {
                case 1:
                    tbname = "Goods";
                    break;
                case 2:
                    tbname = "Supply";
                    break;
                case 3:
                    tbname = "BetUnit";
                    break;
                case 4:
                    tbname = "Member";
                    break;
            }

            Table table;
            try
            {
                // Here the lookup is inside the try, so an unknown Type or a missing column
                // returns false.
                table = cat.Tables[tbname];
                table.Columns.Delete(model.Field);
            }
            catch
            {
                return false;
            }
            finally
            {
                ((cat.ActiveConnection) as Connection).Close();
                cat.ActiveConnection = null;
                cat = null;
            }

            string sql;
            // This runs only after the column has been dropped. The row is deleted by ID, so
            // model.ID must be set even though the column was found by Type and Field.
            sql = "delete from CustomField  where ID=" + model.ID;
            return SQLTJ.sql_load(sql);

        }
    }
}
