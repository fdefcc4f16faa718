/*
 * Holds one goods line of a period order: order code, goods id and quantity.
 * `GoodsPeriod.GetGoodsPeriodModel` fills it from the first matching row.
 */
namespace SqlDAL
{
    /// <summary>
    /// GoodsPeriodInfo:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class GoodsPeriodInfo
    {
        public GoodsPeriodInfo()
        { }
        /// <summary>
        /// id keeps its default 0; neither `GoodsPeriod` method sets it.
        /// </summary>
        public GoodsPeriodInfo(string code, long goodsid, int number)
        {
            _code = code;
            _goodsid = goodsid;
            _number = number;
        }
        #region Model
        private long _id;
        private string _code;
        private long _goodsid;
        private int _number;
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
        public long GoodsID
        {
            set { _goodsid = value; }
            get { return _goodsid; }
        }
        public int Number
        {
            set { _number = value; }
            get { return _number; }
        }
        #endregion Model
    }
}
