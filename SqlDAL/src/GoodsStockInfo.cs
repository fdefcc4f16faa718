/*
 * Holds the stock count of one goods item, with the same GoodsID and Number pair as a GoodsStock
 * row.
 */
namespace SqlDAL
{
    public class GoodsStockInfo
    {
        
        public GoodsStockInfo()
        { }

        /// <summary>
        /// id stays 0 unless set through the id property.
        /// </summary>
        public GoodsStockInfo(long goodsid, int number)
        {
            _goodsid = goodsid;
            _number = number;
        }
        #region Model
        private long _id;private long _goodsid;private int _number;
        public long id
        {
            set { _id = value; }
            get { return _id; }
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
