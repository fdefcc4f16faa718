/*
 * Holds one counted product for Inventory.Adds. GoodsID decides whether an existing Inventory row
 * is updated, and Number is added to the stored count. GoodsCode, GoodsName, MasterID and
 * MasterName are written only when a new row is inserted. GoodsID is an int here, while the sale
 * and stock code uses long.
 */
namespace SqlDAL
{
    public class InventoryInfo
    {  
        public InventoryInfo()
        { }
        /// <summary>
        /// id is not a parameter here, and Adds never reads it.
        /// </summary>
        public InventoryInfo(int goodsid, string goodscode,string goodsname, long masterid, string mastername, int number)
        {
            _goodsid=goodsid;
            _goodscode = goodscode;
            _goodsname = goodsname;
            _masterid=masterid;
            _mastername=mastername;
            _number=number;
        }
        #region Model
        private long _id;
        private int _goodsid;
        private string _goodscode;
        private string _goodsname;
        private long _masterid;
        private string _mastername;
        private int _number;
        /// <summary>
        /// 编号
        /// </summary>
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 商品ID
        /// </summary>
        public int GoodsID
        {
            set { _goodsid = value; }
            get { return _goodsid; }
        }
        /// <summary>
        /// 商品条码
        /// </summary>
        public string GoodsCode
        {
            set { _goodscode = value; }
            get { return _goodscode; }
        }
        /// <summary>
        /// Escaped and stored only when Adds inserts a new row; an update leaves the stored name as
        /// it was.
        /// </summary>
        public string GoodsName
        {
            set { _goodsname = value; }
            get { return _goodsname; }
        }
        /// <summary>
        /// 操作人员ID
        /// </summary>
        public long MasterID
        {
            set { _masterid = value; }
            get { return _masterid; }
        }
        /// <summary>
        /// 账号
        /// </summary>
        public string MasterName
        {
            set { _mastername = value; }
            get { return _mastername; }
        }
        /// <summary>
        /// 当前盘点库存
        /// </summary>
        public int Number
        {
            set { _number = value; }
            get { return _number; }
        }
        #endregion Model
    }
}
