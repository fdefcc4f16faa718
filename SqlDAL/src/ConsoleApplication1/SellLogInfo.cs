/*
 * Carries the header of one sale or return order into GoodsSell.Adds, which writes every field
 * except ID into a SellLog row. Adds also uses Type, PayMoney, TotalMoney and MemberID to choose
 * the stock signs, the receivable rows and the member balance change. The full constructor takes
 * every value except ID; the parameterless one leaves all of them at their defaults.
 */
using System;

namespace ConsoleApplication1
{
    /// <summary> 
    /// 销售日志管理
    /// </summary>
    public class SellLogInfo
    {
        public SellLogInfo()
        { }
        /// <summary>
        /// The parameters follow the same order as the SellLog columns in the Adds insert, from
        /// code through issquare.
        /// </summary>
        public SellLogInfo(string code, long staffid, string staffname, long masterid, string mastername, DateTime createtime, int totalnumber, decimal totalmoney,int type,long memberid,string remark,decimal paymoney,bool issquare)
        {
            _code = code;
            _staffid = staffid;
            _staffname = staffname;
            _masterid = masterid;
            _mastername = mastername;
            _createtime = createtime;
            _totalnumber = totalnumber;
            _totalmoney = totalmoney;
            _type = type;
            _memberid=memberid;
            _remark=remark;
            _paymoney = paymoney;
            _issquare = issquare;
        }
        #region Model
        /// <summary>
        /// ID is not written by Adds.
        /// </summary>
        private long _id;
        /// <summary>
        /// In Adds, a nonzero PayMoney creates receivable rows. For a sale the member balance rises
        /// by TotalMoney minus PayMoney; for a return it falls by PayMoney.
        /// </summary>
        private decimal _paymoney;
        /// <summary>
        /// Written to SellLog as given; none of these classes read it for any decision.
        /// </summary>
        private bool _issquare;
        private string _code;
        private long _staffid;
        private string _staffname;
        private long _masterid;
        private string _mastername;
        /// <summary>
        /// Inserted as a #...# date literal, while the stock, StockChange and receivable rows from
        /// the same call use DateTime.Now instead.
        /// </summary>
        private DateTime _createtime;
        private int _totalnumber;
        private decimal _totalmoney;
        /// <summary>
        /// Only 0 counts as a sale in Adds; 1, -1 or any other value is treated as a return,
        /// flipping every line quantity.
        /// </summary>
        private int _type;
        /// <summary>
        /// Used in the member balance update on every call to Adds, so a value of 0 targets the
        /// Member row with ID 0.
        /// </summary>
        private long _memberid;
        private string _remark;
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
        /// 销售人员ID
        /// </summary>
        public long StaffID
        {
            set { _staffid = value; }
            get { return _staffid; }
        }
        /// <summary>
        /// 销售人员姓名
        /// </summary>
        public string StaffName
        {
            set { _staffname = value; }
            get { return _staffname; }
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
        /// 操作人员姓名
        /// </summary>
        public string MasterName
        {
            set { _mastername = value; }
            get { return _mastername; }
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// 总数量
        /// </summary>
        public int TotalNumber
        {
            set { _totalnumber = value; }
            get { return _totalnumber; }
        }
        /// <summary>
        /// 总计额
        /// </summary>
        public decimal TotalMoney
        {
            set { _totalmoney = value; }
            get { return _totalmoney; }
        }
        /// <summary>
        /// 零售单类型，0/零售单，其他/退货单
        /// </summary>
        public int Type
        {
            set { _type = value; }
            get { return _type; }
        }
        /// <summary>
        /// 会员ID
        /// </summary>
        public long MemberID
        {
            set { _memberid = value; }
            get { return _memberid; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// 实收款
        /// </summary>
        public decimal PayMoney
        {
            set { _paymoney = value; }
            get { return _paymoney; }
        }
        /// <summary>
        /// 结算
        /// </summary>
        public bool IsSquare
        {
            set { _issquare = value; }
            get { return _issquare; }
        }
        #endregion Model
    }
}
