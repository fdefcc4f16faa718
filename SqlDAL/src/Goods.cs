/*
 * Reads and writes goods records. Goods are joined to GoodsClass and Brand so that class and brand
 * names come back with each item. Single-item reads map the first row of a result into GoodsInfo,
 * and list reads return the DataTable as it is. Add and Update write fixed columns plus the custom
 * columns CustomField lists with Type=1, filling them from a Hashtable. DelExists checks the
 * deposit, sell and period tables before a goods row may be deleted. GetGoodsOrderList adds the
 * current stock and the total bought quantity per item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
namespace SqlDAL
{
    /// <summary>
    /// Stateless; each method builds its own SQL and sends it through SQLTJ.
    /// </summary>
    public class Goods
    {
        public Goods() { }

        #region 货品查询

        /// <summary>
        /// 获得货品对象 
        /// </summary>
        public GoodsInfo GetGoodsItem(string strWhere)
        {
            // LEFT JOINs keep goods that have no class or brand; for those rows ClassName and
            // BrandName read back as empty strings.
            string sqlstr = "select Goods.*,GoodsClass.ClassName,Brand.[Name] as BrandName from (Goods left join GoodsClass on GoodsClass.ID=Goods.ClassID) LEFT JOIN Brand ON Brand.ID=Goods.BrandID ";
            if (strWhere != "")
            {
                sqlstr = sqlstr + " where " + strWhere;
            }
            DataTable Data = SQLTJ.SqlSelect(sqlstr);
            if (Data.Rows.Count > 0)
            {
                // Price, PurPrice, ClassID, BrandID and Discount are parsed with Parse, so a NULL
                // in any of them (an empty string after ToString) throws. Discount must read as
                // True or False.
                return new GoodsInfo(Data.Rows[0]["Code"].ToString(),
                    decimal.Parse(Data.Rows[0]["Price"].ToString()), Data.Rows[0]["Unit"].ToString(),
                    Data.Rows[0]["Name"].ToString(), Data.Rows[0]["Remark"].ToString(),
                    long.Parse(Data.Rows[0]["ClassID"].ToString()), long.Parse(Data.Rows[0]["BrandID"].ToString()),
                    Data.Rows[0]["BrandName"].ToString(), Data.Rows[0]["ClassName"].ToString(), 
                    Data.Rows[0]["Capacity"].ToString(), decimal.Parse(Data.Rows[0]["PurPrice"].ToString()),
                    bool.Parse(Data.Rows[0]["Discount"].ToString()), Data.Rows[0]["Photo"].ToString())
                    {
                        // id is not a constructor argument, so it is assigned after construction.
                        id = long.Parse(Data.Rows[0]["id"].ToString()),
                    };
            }
            else
            {
                // No matching row gives null; callers must test for it.
                return null;
            }
        }

        #endregion

        #region 货品添加、修改、删除

        #region 判断

        /// <summary>
        /// 判断是否存在
        /// </summary>
        public bool Exists(string code)
        {
            // Checks whether a goods code is already in use. Only the row count matters, so the
            // joined columns do not affect the result.
            string sqlstr = "select Goods.*,GoodsClass.ClassName,Brand.[Name] as BrandName from (Goods left join GoodsClass on GoodsClass.ID=Goods.ClassID) LEFT JOIN Brand ON Brand.ID=Goods.BrandID where Code='" + SQLTJ.Esc(code) + "'";
            DataTable Data = SQLTJ.SqlSelect(sqlstr);
            if (Data.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 判定能否删除
        /// </summary>
        public bool DelExists(long id)
        {
            // Three queries run together into one DataSet, one table per query, in the order they
            // are added.
            List<string> list = new List<string>();
            list.Add("select * from GoodsDeposit where GoodsID=" + id);
            list.Add("select * from GoodsSell where GoodsID=" + id);
            list.Add("select * from GoodsPeriod where GoodsID=" + id);
            DataSet data = SQLTJ.sql_Select(list);
            // Any row in any of the three tables means the goods are referenced, so true means the
            // goods must not be deleted.
            foreach (DataTable dt in data.Tables)
            {
                if (dt.Rows.Count > 0)
                    return true;
            }
            return false;
        }
        #endregion

        #region 添加、修改、删除
        /// <summary>
        /// 货品添加
        /// </summary>
        /// <param name="model">货品基础信息</param>
        /// <param name="customHash">货品自定义字段对象</param>
        public bool Add(GoodsInfo model, Hashtable customHash)
        {
            // The column list and the placeholder list must stay in the same order. Numeric and
            // boolean values are placed unquoted, while text values are escaped and quoted.
            string sqlstr1 = "insert into Goods (Code,Price,[Unit],[Name],Remark,ClassID,BrandID,Capacity,PurPrice,Discount,Photo ";
            string sqlstr2 = " values ('{0}',{1},'{2}','{3}','{4}',{5},{6},'{7}',{8},{9},'{10}'";
            // Discount is formatted from a bool, so it is written as True or False; Price and
            // PurPrice are formatted as decimals.
            sqlstr2 = string.Format(sqlstr2, SQLTJ.Esc(model.Code), model.Price, SQLTJ.Esc(model.Unit), SQLTJ.Esc(model.Name), SQLTJ.Esc(model.Remark), model.ClassID, model.BrandID, SQLTJ.Esc(model.Capacity), model.PurPrice, model.Discount, SQLTJ.Esc(model.Photo));


            
            CustomField custom = new CustomField();
            // Type=1 selects the custom fields that belong to goods. Each one adds a column and a
            // quoted value, and customHash must contain every field name or ToString on the null
            // value throws.
            DataTable dt = custom.GetCustomFieldList(" Type=1");
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    sqlstr1 += string.Format(",{0}", dr["Field"].ToString());
                    sqlstr2 += string.Format(",'{0}'", SQLTJ.Esc(customHash[dr["Field"].ToString()].ToString()));
                }
            }

            // Both lists are closed only after the custom fields have been added, then
            // concatenated into one INSERT.
            sqlstr1 += ")";
            sqlstr2 += ")";
            return SQLTJ.sql_load(sqlstr1 + sqlstr2);
        }

        /// <summary>
        /// 货品修改
        /// </summary>
        /// <param name="model">货品基本信息</param>
        /// <param name="customHash">货品自定义字段对象</param>
        public bool Update(GoodsInfo model, Hashtable customHash)
        {
            // Every fixed column is rewritten, including Code, so the model must carry the full
            // current values and not just the changed ones.
            string sqlstr = "Update Goods set [Code]='{0}',[Price]={1},[Unit]='{2}',[Name]='{3}',Remark='{4}',ClassID={5},BrandID={6},Capacity='{7}',PurPrice={8},Discount={9},Photo='{10}' ";
            sqlstr = string.Format(sqlstr, SQLTJ.Esc(model.Code), model.Price, SQLTJ.Esc(model.Unit), SQLTJ.Esc(model.Name), SQLTJ.Esc(model.Remark), model.ClassID,
                model.BrandID, SQLTJ.Esc(model.Capacity), model.PurPrice, model.Discount, SQLTJ.Esc(model.Photo));


            CustomField custom = new CustomField();
            DataTable dt = custom.GetCustomFieldList(" Type=1");
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Custom Type=1 fields become extra SET pairs, with the same key requirement
                    // on customHash as in Add.
                    sqlstr += string.Format(",{0}='{1}'",dr["Field"].ToString(),SQLTJ.Esc(customHash[dr["Field"].ToString()].ToString()));
                }
            }
            // The WHERE clause is appended last so that the custom SET pairs land before it.
            sqlstr += " where id=" + model.id;

            return SQLTJ.sql_load(sqlstr);
        }

        /// <summary>
        /// 修改编码
        /// </summary>
        public bool UpdateCode(string oldcode, string newcode)
        {
            // Renames a code on every Goods row that has the old code; the single statement is
            // sent through the list overload of sql_load.
            List<string> list = new List<string>();
            string sql = "Update Goods set [Code]='{0}' where [Code]='{1}'";
            sql = string.Format(sql, SQLTJ.Esc(newcode), SQLTJ.Esc(oldcode));
            list.Add(sql);


            return SQLTJ.sql_load(list);
        }

        /// <summary>
        /// 删除货品
        /// </summary>
        public bool Del(long ID)
        {
            // Deletes unconditionally; DelExists is the separate check for references.
            string sqlstr = "Delete from Goods  where  ID =" + ID;
            return SQLTJ.sql_load(sqlstr);
        }
        #endregion
        #endregion

        #region 货品列表查询

        /// <summary>
        /// 获得货品列表
        /// </summary>
        public DataTable GetGoodsList(string strWhere)
        {
            // Adds the stock quantity from GoodsStock as [Number], built by SQLTJ.IIf. Goods with
            // no stock row are still listed because of the LEFT JOIN.
            string sqlstr = "select Goods.*,GoodsClass.ClassName,Brand.[Name] as BrandName,"+SQLTJ.IIf("GoodsStock.[Number]")+" as [Number] from ((Goods left join GoodsClass on GoodsClass.ID=Goods.ClassID) LEFT JOIN Brand ON Brand.ID=Goods.BrandID) LEFT JOIN GoodsStock ON Goods.ID=GoodsStock.GoodsID ";
            if (strWhere != "")
            {
                // strWhere is appended as-is, and the query joins several tables, so a condition
                // should qualify column names that appear in more than one table.
                sqlstr = sqlstr + " where " + strWhere;
            }
            return SQLTJ.SqlSelect(sqlstr);
        }

        /// <summary>
        /// 获得货品排除列表
        /// </summary>
        public DataTable GetGoodsOrderList(string strWhere)
        {
            // Combines item details, stock and the total bought quantity. PurNumber sums
            // Bought.[Number] per item, for example two qualifying deposit lines of 3 and 5 give
            // 8.
            string sqlstr = @"SELECT Goods.ID, GoodsClass.ClassName, Brand.Name AS BrandName,"
                + SQLTJ.IIf("GoodsStock.[Number]") + @" AS [Number], sum(" + SQLTJ.IIf("Bought.[Number]") + ") AS PurNumber, Goods.Code, Goods.Price, Goods.Name, Goods.Remark, Goods.ClassID, Goods.BrandID, Goods.Unit, Goods.Capacity, Goods.PurPrice, Goods.Discount";
           
            // The Bought subquery keeps only GoodsDeposit lines whose Deposit has Type=0, so only
            // those lines count toward PurNumber.
            sqlstr+= @" FROM (((Goods LEFT JOIN Brand ON Goods.BrandID = Brand.ID) LEFT JOIN GoodsStock ON Goods.ID = GoodsStock.GoodsID) LEFT JOIN (SELECT GoodsDeposit.GoodsID, GoodsDeposit.[Number] FROM GoodsDeposit INNER JOIN Deposit ON Deposit.Code=GoodsDeposit.Code WHERE Deposit.Type=0) AS Bought ON Goods.ID = Bought.GoodsID) LEFT JOIN GoodsClass ON Goods.ClassID=GoodsClass.ID";
           
            if (strWhere != "")
            {
                // The condition is placed before GROUP BY, so it filters individual joined rows,
                // not the summed groups.
                sqlstr = sqlstr + " where " + strWhere;
            }
            // Every non-aggregate column in the SELECT list must be repeated here; adding a column
            // above without adding it here makes the query invalid.
            sqlstr += @" group by  Goods.ID, Goods.Code, Goods.Price, Goods.Name, Goods.Remark, Goods.ClassID, Goods.BrandID, Goods.Unit, Goods.Capacity, Goods.PurPrice, Goods.Discount, Brand.Name, GoodsClass.ClassName,GoodsStock.[Number]";
            return SQLTJ.SqlSelect(sqlstr);
        }
        #endregion

        #region 货品详细查询
        /// <summary>
        /// Same join as GetGoodsItem, but returns the whole table instead of mapping a single row.
        /// </summary>
        public DataTable GetItem(string strWhere)
        {
            string sqlstr = "select Goods.*,GoodsClass.ClassName,Brand.[Name] as BrandName from (Goods left join GoodsClass on GoodsClass.ID=Goods.ClassID) LEFT JOIN Brand ON Brand.ID=Goods.BrandID ";
            if (strWhere != "")
            {
                sqlstr = sqlstr + " where " + strWhere;
            }
            return SQLTJ.SqlSelect(sqlstr);
        }
        #endregion
    }
}
