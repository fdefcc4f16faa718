/*
 * Records payments and queries them together with their per-order details. Add turns one payment
 * into an ordered list of statements: insert the Pay row, reduce the payee's Balance, then for
 * each detail insert a PayDetail row and update the matching Deposit. All of these statements are
 * sent together through SQLTJ.sql_load. Pay.UnitType decides whether the payee is a Supply or a
 * BetUnit, and GetPayList uses the same choice to pick which name to join.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace SqlDAL
{
    /// <summary>
    /// Stateless; methods only build SQL and call SQLTJ.
    /// </summary>
    public class Pay
    {
        public Pay() { }
        #region 查询

        /// <summary>
        /// 查询对象
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <returns>查询到的列表</returns>
        public DataTable GetPayDetailList(string strWhere)
        {
            // Each PayDetail row is joined to its Deposit by order code. PayDetail.Money is
            // aliased PayDetailMoney so that it can be read beside Deposit's own columns.
            string strsql = "select Deposit.*,PayDetail.Money as PayDetailMoney from PayDetail left join Deposit on PayDetail.OrderCode=Deposit.Code ";
            if (strWhere != "")
            {
                strsql = strsql + " where " + strWhere;
            }
            return SQLTJ.SqlSelect(strsql);
        }
        /// <summary>
        /// 查询表单列表
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="type">类型 0供应商 1 经手人</param>
        /// <returns>查询到的列表</returns>
        public DataTable GetPayList(string strWhere,int type)
        {
            string strsql = "";
            // Type 0 joins Supply and type 1 joins BetUnit. Both alias the name as SupplyName, so
            // callers read the same column either way.
            if (type == 0)
            {
                strsql = "select Pay.*,Supply.[Name] as SupplyName ,Master.[Name] as MasterName from (Pay left join Supply on Supply.ID=Pay.SupplyID) left join Master on Master.ID=Pay.MasterID ";
            }
            else if (type == 1)
            {
                strsql = "select Pay.*,BetUnit.[Name] as SupplyName ,Master.[Name] as MasterName from (Pay left join BetUnit on BetUnit.ID=Pay.SupplyID) left join Master on Master.ID=Pay.MasterID ";
            }
            if (strWhere != "")
            {
                strsql = strsql + " where " + strWhere;
            }
            return SQLTJ.SqlSelect(strsql);
        }
        #endregion
        #region 添加修改 删除
        public bool Add(PayInfo pay,List<PayDetailInfo> listpaydetail,bool issquare,decimal paymoney)
        {
            List<string> list = new List<string>();
            // The # marks delimit a date literal in Access-style SQL; CreateTime is formatted into
            // it by string.Format.
            string sql = "insert into Pay (SupplyID,MasterID,[Money],CreateTime,UnitType,Code) values ({0},{1},{2},#{3}#,{4},'{5}')";
            sql = string.Format(sql, pay.SupplyID, pay.MasterID, pay.Money, pay.CreateTime, pay.UnitType, SQLTJ.Esc(pay.Code));
            list.Add(sql);
            // The balance is reduced by paymoney, not pay.Money. For example, a Balance of 500
            // with paymoney 200 becomes 300.
            if (pay.UnitType == 0)
                sql = "update Supply set Balance=Balance-" + paymoney + " where id=" + pay.SupplyID;
            else if (pay.UnitType == 1)
                sql = "update BetUnit set Balance=Balance-" + paymoney + " where id=" + pay.SupplyID;
            list.Add(sql);
            // Each detail adds two statements, so n details give 2 + 2n statements, all placed
            // after the Pay insert and the balance update.
            foreach (PayDetailInfo item in listpaydetail)
            {
                sql = "insert into PayDetail (OrderCode,PayCode,[Money]) values ('{0}','{1}',{2})";
                sql = string.Format(sql, SQLTJ.Esc(item.OrderCode), SQLTJ.Esc(pay.Code), item.Money);
                list.Add(sql);
                // PayMoney is increased by the detail amount, for example 100 + 50 becomes 150.
                // IsSquare is set to the same flag on every listed order, and is written as True
                // or False from the bool.
                sql = "update Deposit set PayMoney=PayMoney +" + item.Money + ",IsSquare =" + issquare + " where Code='" + SQLTJ.Esc(item.OrderCode) + "'";
                list.Add(sql);
            }
            // The whole list goes to a single sql_load call, and its boolean result is returned.
            return SQLTJ.sql_load(list);
        }
        #endregion
    }
    /// <summary>
    /// 支出表
    /// </summary>
    public class PayInfo
    {
        public PayInfo()
        { }
        #region Model
        private long _id;
        private string _code;
        private long _supplyid;
        private long _masterid;
        private decimal _money;
        private DateTime _createtime;
        private int _unittype;
        /// <summary>
        /// Sets every field except id; UnitType must be 0 or 1 for Add to choose a balance table.
        /// </summary>
        public PayInfo(long supplyid, long masterid, decimal money, DateTime createtime, int unittype, string code)
        {
            _supplyid = supplyid;
            _masterid = masterid;
            _money = money;
            _createtime = createtime;
            _unittype = unittype;
            _code = code;
        }
        public long id
        {
            set { _id = value; }
            get { return _id; }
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
        /// 类型0供应商1经手人
        /// </summary>
        public int UnitType
        {
            set { _unittype = value; }
            get { return _unittype; }
        }
        public string Code
        {
            set { _code = value; }
            get { return _code; }
        }
        #endregion Model

    }
    /// <summary>
    /// 支出表明细
    /// </summary>
    public class PayDetailInfo
    {
        public PayDetailInfo()
        { }
        #region Model
        private long _id;
        private string _ordercode;
        private string _paycode;
        private decimal _money;
        /// <summary>
        /// OrderCode links the detail to Deposit.Code. Add writes the parent Pay.Code instead of
        /// this object's PayCode.
        /// </summary>
        public PayDetailInfo(string ordercode, string paycode, decimal money)
        {
            _ordercode = ordercode;
            _paycode = paycode;
            _money = money;
        }
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string OrderCode
        {
            set { _ordercode = value; }
            get { return _ordercode; }
        }
        public string PayCode
        {
            set { _paycode = value; }
            get { return _paycode; }
        }
        public decimal Money
        {
            set { _money = value; }
            get { return _money; }
        }
        #endregion Model
    }
}
