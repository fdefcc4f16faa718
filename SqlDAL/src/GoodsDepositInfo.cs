/*
 * Holds one goods line of a deposit order: the order code it belongs to, goods id, purchase price,
 * quantity and money amount. These are the values `GoodsDeposit.Adds` writes.
 */
namespace SqlDAL
{
    /// <summary>
    /// GoodsDepositInfo:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class GoodsDepositInfo
    {
        public GoodsDepositInfo()
        { }
        /// <summary>
        /// Leaves id at its default 0; `Adds` never writes id.
        /// </summary>
        public GoodsDepositInfo(string code, long goodsid, decimal purprice, int number, decimal money)
        {
            _code = code;
            _goodsid = goodsid;
            _purprice = purprice;
            _number = number;
            _money = money;
        }
        #region Model
        private long _id;
        private string _code;
        private long _goodsid;
        private decimal _purprice;
        private int _number;
        private decimal _money;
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
        public decimal PurPrice
        {
            set { _purprice = value; }
            get { return _purprice; }
        }
        /// <summary>
        /// `Adds` multiplies this by the order's sign before storing it in StockChange,
        /// GoodsDeposit and GoodsStock.
        /// </summary>
        public int Number
        {
            set { _number = value; }
            get { return _number; }
        }
        /// <summary>
        /// Written to GoodsDeposit as given, without the sign that is applied to Number.
        /// </summary>
        public decimal Money
        {
            set { _money = value; }
            get { return _money; }
        }
        #endregion Model

    }
}
