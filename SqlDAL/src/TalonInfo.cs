/*
 * Plain record for one Talon row. It keeps the BetUnit id and name side by side, along with the
 * two amounts Money and Pay. Every property stores its value without checks.
 */
namespace SqlDAL
{
    /// <summary>
    /// 欠条
    /// </summary>
    public class TalonInfo
    {
        public TalonInfo() { }
        /// <summary>
        /// Parameter order is code, name, betunitname, betunitid, money, pay; id is left at 0.
        /// </summary>
        public TalonInfo(string code, string name, string betunitname, int betunitid, decimal money, decimal pay)
        {
            this._name = name;
            this._code = code;
            this._betunitid = betunitid;
            this._money = money;
            this._pay = pay;
            this._betunitname = betunitname;
        }

        #region Model
        private long _id;
        private string _name;
        private string _code;
        private string _betunitname;
        private int _betunitid;
        private decimal _money;
        private decimal _pay;
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        public string Code
        {
            set { _code = value; }
            get { return _code; }
        }
        public string BetUnitName
        {
            set { _betunitname = value; }
            get { return _betunitname; }
        }
        public int BetUnitID
        {
            set { _betunitid = value; }
            get { return _betunitid; }
        }
        public decimal Money
        {
            set { _money = value; }
            get { return _money; }
        }
        /// <summary>
        /// Money and Pay are kept independently, and nothing here checks one against the other.
        /// </summary>
        public decimal Pay
        {
            set { _pay = value; }
            get { return _pay; }
        }
        #endregion Model
    }
}
