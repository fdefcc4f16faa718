/*
 * Keeps the goods class tree in the GoodsClass table and defines the GoodsClassInfo and GoodsInfo
 * data holders. Existence checks guard Add and Update against duplicate class names, and Delete
 * refuses to remove classes that goods still use. Each method builds SQL text and runs it through
 * SQLTJ. Add, Update and Delete report their outcome as integer codes, not exceptions, and the
 * codes differ between Add/Update and Delete.
 */
using System;
using System.Data;


namespace SqlDAL
{
    /// <summary>
    /// Stateless; every call builds and runs its own query.
    /// </summary>
    public class GoodsClass
    {
        

        public GoodsClass() { }


        #region 判断是否存在

        /// <summary>
        /// True when a class with this id exists.
        /// </summary>
        public bool Exists(int ID)
        {
            string strsql = "select ID from GoodsClass where ID={0}";

            strsql = string.Format(strsql, ID);
            DataTable Data = SQLTJ.SqlSelect(strsql);
            if (Data.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// True when any class already has this exact name, whatever its parent.
        /// </summary>
        public bool Exists(string name)
        {
            string strsql = "select ID from GoodsClass where [ClassName]='{0}'";

            strsql = string.Format(strsql, SQLTJ.Esc(name));
            DataTable Data = SQLTJ.SqlSelect(strsql);
            if (Data.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Name check that skips the class with the given ID, used when renaming so a class keeping
        /// its own name does not count as a duplicate.
        /// </summary>
        public bool Exists(string name, int ID)
        {
            string strsql = "select ID from GoodsClass where [ClassName]='{0}' and ID<>{1}";

            strsql = string.Format(strsql, SQLTJ.Esc(name), ID);
            DataTable Data = SQLTJ.SqlSelect(strsql);
            if (Data.Rows.Count > 0)
                return true;
            else
                return false;
        }
        #endregion
        #region 添加修改删除

        /// <summary>
        /// Returns 1 when the name is already taken, -1 when the insert fails, and 0 on success;
        /// the name check runs first, so no insert is attempted for a duplicate.
        /// </summary>
        public int Add(GoodsClassInfo model)
        {
            if (Exists(model.ClassName))
            {
                return 1;
            }
            string sqlstr = "insert into  GoodsClass(ClassName,ParentID,ParentIDstr) values ('{0}',{1},'{2}')";
            // parentIDstr is stored exactly as supplied; this method does not build or check it.
            sqlstr = string.Format(sqlstr, SQLTJ.Esc(model.ClassName), model.ParentID, SQLTJ.Esc(model.parentIDstr));
            if (!SQLTJ.sql_load(sqlstr))
            {
                return -1;
            }
            return 0;

        }

        /// <summary>
        /// Same codes as Add (1 duplicate name, -1 failure, 0 success). Only ClassName changes;
        /// ParentID and ParentIDstr stay as they are.
        /// </summary>
        public int Update(GoodsClassInfo model)
        {
            if (Exists(model.ClassName,model.ID))
            {
                return 1;
            }
            string sqlstr = "update GoodsClass set ClassName='{0}' where ID={1} ";
            sqlstr = string.Format(sqlstr, SQLTJ.Esc(model.ClassName), model.ID);
            if (!SQLTJ.sql_load(sqlstr))
            {
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// classChildIDs must be a comma-separated list of numeric ids, for example "4,7,9",
        /// inserted directly into both IN clauses.
        /// </summary>
        public int Delete(int classID,string classChildIDs)
        {
            string sqlstrexists = "select ID from Goods where ClassID in (" + classChildIDs + ")";
            DataTable Data = SQLTJ.SqlSelect(sqlstrexists);
            // Returns -1 without deleting anything when any goods row uses any listed class.
            if (Data.Rows.Count > 0)
            {
                return -1;
            }
            // Deletes every listed class in one statement. Returns 1 on success and 0 on failure,
            // a different scheme from the codes Add and Update return.
            string sqlstr = "delete from GoodsClass where ID in (" + classChildIDs + ") ";
            if (SQLTJ.sql_load(sqlstr))
            {
                return 1;
            }
            return 0;
        }
        #endregion
        #region 查询语句

        /// <summary>
        /// Empty strWhere returns all classes; otherwise the text is appended after " where "
        /// unchanged.
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            string strsql = "select ID,ClassName,ParentID,ParentIDstr from GoodsClass ";
            if (strWhere != "")
            {
                strsql = strsql + " where " + strWhere;
            }
            return SQLTJ.SqlSelect(strsql);
        }
        #endregion
    }
    /// <summary>
    /// 自定义的货物类
    /// </summary>
    [Serializable]
    public class GoodsClassInfo
    {
        public GoodsClassInfo()
        {
        }
       
        #region Model
        private int _id;
        private string _classname;
        private int _parentid;
        private string _parentidstr;
        /// <summary>
        /// Sets every field except ID, which the database assigns and the caller sets afterwards.
        /// </summary>
        public GoodsClassInfo(string classname, int parentid, string parentidstr)
        {
            _classname = classname;
            _parentid = parentid;
            _parentidstr = parentidstr;
        }
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }

        public string ClassName
        {
            set { _classname = value; }
            get { return _classname; }
        }
        public int ParentID
        {
            set { _parentid = value; }
            get { return _parentid; }
        }
        public string parentIDstr
        {
            set { _parentidstr = value; }
            get { return _parentidstr; }
        }
        #endregion Model
    }
    /// <summary>
    /// Carries one goods row plus the joined ClassName and BrandName; the constructor fills
    /// everything except id.
    /// </summary>
    public class GoodsInfo
    {
        public GoodsInfo()
        { }
        #region Model
        private long _id;
        private string _code;
        private decimal _price;
        private decimal _purprice;
        private string _unit;
        private string _name;
        private string _remark;
        private long _classid;
        private string _brandname;
        private long _brandid;
        private string _classname;
        private string _capacity; 
        private bool _discount;
        private string _photo;
        /// <summary>
        /// The argument order here differs from the column order used in Goods.Add and
        /// Goods.GetGoodsItem, so calls must match parameters by position carefully.
        /// </summary>
        public GoodsInfo(string code, decimal price, string unit, string name, string remark, long classid, long brandid, string brandname, string classname,string capacity,decimal purprice,bool discount,string photo)
        {
            _code = code;
            _price = price;
            _unit = unit;
            _name = name;
            _remark = remark;
            _classid = classid;
            _brandid = brandid;
            _brandname = brandname;
            _classname = classname;
            _capacity = capacity;
            _purprice = purprice;
            _discount = discount;
            _photo = photo;
        }
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string Code
        {
            set { _code = value; }
            get { return _code; }
        }
        /// <summary>
        /// 商品销售价格
        /// </summary>
        public decimal Price
        {
            set { _price = value; }
            get { return _price; }
        }
        /// <summary>
        /// 商品进货价格
        /// </summary>
        public decimal PurPrice
        {
            set { _purprice = value; }
            get { return _purprice; }
        }
        public string Unit
        {
            set { _unit = value; }
            get { return _unit; }
        }
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        public long ClassID
        {
            set { _classid = value; }
            get { return _classid; }
        }
        public string BrandName
        {
            set { _brandname = value; }
            get { return _brandname; }
        }
        public long BrandID
        {
            set { _brandid = value; }
            get { return _brandid; }
        }
        public string ClassName
        {
            set { _classname = value; }
            get { return _classname; }
        }
        /// <summary>
        /// 商品规格
        /// </summary>
        public string Capacity
        {
            set { _capacity = value; }
            get { return _capacity; }
        }
        /// <summary>
        /// 是否参与现货交易
        /// </summary>
        public bool Discount
        {
            set { _discount = value; }
            get { return _discount; }
        }
        public string Photo
        {
            set { _photo = value; }
            get { return _photo; }
        }
        #endregion Model
    }
}
