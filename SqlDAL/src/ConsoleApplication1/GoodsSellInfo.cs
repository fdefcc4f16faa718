/*
 * Holds one line of a sale or return as passed to GoodsSell.Adds. Code ties the line to its order,
 * GoodsID picks the product, and Price, Number, Money and PurPrice go into the GoodsSell and stock
 * statements. Adds signs Number by the order's int Type, not by this class's bool Type, which is
 * only copied into the GoodsSell row.
 */
using System;


namespace ConsoleApplication1
{
    public class GoodsSellInfo
    {
        public GoodsSellInfo()
        { }
        /// <summary>
        /// This constructor leaves ID and PurPrice at 0, so PurPrice must be set separately before
        /// Adds if a cost is to be recorded.
        /// </summary>
        public GoodsSellInfo(string code, long goodsid, decimal price, int number, decimal money,bool type)
        {
            _code = code;
            _goodsid = goodsid;
            _price = price;
            _number = number;
            _money = money;
            _type = type;
        }
        #region Model
        private long _id;
        private string _code;
        private long _goodsid;
        private decimal _price;
        private int _number;
        /// <summary>
        /// Money is not computed from Price and Number here; Adds writes whatever the caller
        /// supplies.
        /// </summary>
        private decimal _money;
        private bool _type;
        /// <summary>
        /// Written to GoodsSell as PurPrice. Adds uses Price, not this value, when it has to create
        /// a stock row.
        /// </summary>
        private decimal _purprice;
        /// <summary>
        /// 自动编号
        /// </summary>
        public long ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 零售单号
        /// </summary>
        public string Code
        {
            set { _code = value; }
            get { return _code; }
        }
        /// <summary>
        /// 商品ID
        /// </summary>
        public long GoodsID
        {
            set { _goodsid = value; }
            get { return _goodsid; }
        }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal Price
        {
            set { _price = value; }
            get { return _price; }
        }
        /// <summary>
        /// 零售数量
        /// </summary>
        public int Number
        {
            set { _number = value; }
            get { return _number; }
        }
        /// <summary>
        /// 合计
        /// </summary>
        public decimal Money
        {
            set { _money = value; }
            get { return _money; }
        }
        /// <summary>
        /// 根据订单类型判断，true=零售，false=退货
        /// </summary>
        public bool Type
        {
            set { _type = value; }
            get { return _type; }
        }
        /// <summary>
        /// 成本价
        /// </summary>
        public decimal PurPrice
        {
            set { _purprice = value; }
            get { return _purprice; }
        }
        #endregion Model
    }
}
