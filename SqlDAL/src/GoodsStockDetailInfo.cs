/*
 * Holds a stock count for one goods item in one size and colour, with sizes and colours given as
 * names.
 */
namespace SqlDAL
{
    public class GoodsStockDetailInfo
    {
        public GoodsStockDetailInfo()
        { }

        /// <summary>
        /// Sets goods id, size name, colour name and count. id is assigned separately through its
        /// property and otherwise stays 0.
        /// </summary>
        public GoodsStockDetailInfo(long goodsid, string sizename, string colorname, int number)
        {
            _goodsid = goodsid;
            _sizename = sizename;
            _colorname = colorname;
            _number = number;
        }
        #region Model
        private long _id;private long _goodsid;private string _sizename;private string _colorname;private int _number;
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
        public string SizeName
        {
            set { _sizename = value; }
            get { return _sizename; }
        }
        public string ColorName
        {
            set { _colorname = value; }
            get { return _colorname; }
        }
        public int Number
        {
            set { _number = value; }
            get { return _number; }
        }
        #endregion Model
    }
}
