/*
 * Two plain records for a receipt. ReceivablesInfo is the header row, with the customer, the
 * Master id, the amount, the time and the code. ReceivablesDetailInfo is one line that ties an
 * amount to a sales document code. Receivables.Add reads both and writes each detail under the
 * header's Code.
 */
using System;

namespace SqlDAL
{
    /// <summary>
    /// 收款账
    /// </summary>
    public class ReceivablesInfo
    {
        public ReceivablesInfo()
        { }

        /// <summary>
        /// id is not a parameter and stays 0. Receivables.Add does not read it.
        /// </summary>
        public ReceivablesInfo(long memberid, long masterid, decimal money, DateTime createtime, String code)
        {
            this._memberid = memberid;
            this._masterid = masterid;
            this._money = money;
            this._createtime = createtime;
            this._code = code;
        }

        #region Model
        private long _id;
        private string _code;
        private long _memberid;
        private long _masterid;
        private decimal _money;
        private DateTime _createtime;
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        public long MemberID
        {
            set { _memberid = value; }
            get { return _memberid; }
        }
        public long MasterID
        {
            set { _masterid = value; }
            get { return _masterid; }
        }
        public decimal Money
        {
            set { _money = value; }
            get { return _money; }
        }
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }

        /// <summary>
        /// 代号
        /// </summary>
        public string Code
        {
            set { _code = value; }
            get { return _code; }
        }
        #endregion Model
    }

    //收款详细账情况
    public class ReceivablesDetailInfo
    {
        public ReceivablesDetailInfo()
        { }

        public ReceivablesDetailInfo(string ordercode, string receivablescode, decimal money)
        {
            this._ordercode = ordercode;
            this._receivablescode = receivablescode;
            this._money = money;
        }
        #region Model
        private long _id;
        private string _ordercode;
        private string _receivablescode;
        private decimal _money;
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// Matched against SellLog.Code both when the detail row is inserted and when PayMoney is
        /// increased.
        /// </summary>
        public string OrderCode
        {
            set { _ordercode = value; }
            get { return _ordercode; }
        }
        /// <summary>
        /// Receivables.Add writes the header's Code for every detail line, so that method does not
        /// read this value.
        /// </summary>
        public string ReceivablesCode
        {
            set { _receivablescode = value; }
            get { return _receivablescode; }
        }
        /// <summary>
        /// Added to the document's PayMoney. A value of zero leaves PayMoney unchanged but still
        /// inserts a detail row.
        /// </summary>
        public decimal Money
        {
            set { _money = value; }
            get { return _money; }
        }
        #endregion Model
    }
}
