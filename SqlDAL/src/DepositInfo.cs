/*
 * Holds one deposit order header as `GoodsDeposit.Adds` writes it to the Deposit table. It carries
 * the order code, supplier and master ids, master name, creation time, totals, type, remark, paid
 * amount and the `IsSquare` flag. The id field is carried separately from the constructor
 * arguments.
 */
using System;

namespace SqlDAL
{
    public class DepositInfo
    {
        public DepositInfo()
        { }
        /// <summary>
        /// Takes every column except id, which stays at its default 0. The Deposit insert in `Adds`
        /// never writes id.
        /// </summary>
        public DepositInfo(string code, long supplyid, long masterid, string mastername, DateTime createtime, int totalnumber, decimal totalmoney, int type, string remark,decimal paymoney,bool issquare)
        {
            _code = code;
            _supplyid = supplyid;
            _masterid = masterid;
            _mastername = mastername;
            _createtime = createtime;
            _totalnumber = totalnumber;
            _totalmoney = totalmoney;
            _type = type;
            _remark = remark;
            _paymoney=paymoney;
            _issquare=issquare;
        }
        #region Model
        private long _id;
        private decimal _paymoney;
        private bool _issquare;
        private string _code;
        private long _supplyid;
        private long _masterid;
        private string _mastername;
        private DateTime _createtime;
        private int _totalnumber;
        private decimal _totalmoney;
        private int _type;
        private string _remark;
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
        public long SupplyID
        {
            set { _supplyid = value; }
            get { return _supplyid; }
        }
        public long MasterID
        {
            set { _masterid = value; }
            get { return _masterid; }
        }
        public string MasterName
        {
            set { _mastername = value; }
            get { return _mastername; }
        }
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        public int TotalNumber
        {
            set { _totalnumber = value; }
            get { return _totalnumber; }
        }
        public decimal TotalMoney
        {
            set { _totalmoney = value; }
            get { return _totalmoney; }
        }
        /// <summary>
        /// `GoodsDeposit.Adds` reads 0 as adding stock and 1 as removing it. Any other value gives
        /// a sign of 0, so every quantity Adds writes becomes zero.
        /// </summary>
        public int Type
        {
            set { _type = value; }
            get { return _type; }
        }
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }

        /// <summary>
        /// In `GoodsDeposit.Adds`, a Type 1 order has this overwritten with `TotalMoney` before the
        /// payment and balance statements are built. The caller's object therefore changes too.
        /// </summary>
        public decimal PayMoney
        {
            set { _paymoney = value; }
            get { return _paymoney; }
        }

        public bool IsSquare
        {
            set { _issquare = value; }
            get { return _issquare; }
        }
        #endregion Model
    }
}
