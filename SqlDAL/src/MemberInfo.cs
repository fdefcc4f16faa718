/*
 * Carries one customer row between Member and its callers. The six-argument constructor fills
 * every field except id, which Member sets afterwards from the row. Every property reads or writes
 * its field without checks.
 */
using System;

namespace SqlDAL
{
    /// <summary>
    /// 客户
    /// </summary>
    public class MemberInfo
    {
        public MemberInfo() { }
        /// <summary>
        /// Code comes before name in this parameter list, the reverse of the field order below, so
        /// positional calls must follow this list.
        /// </summary>
        public MemberInfo(string code, string name, string phone, Decimal balance, DateTime birthday, bool birthday_type)
        {
            this._name = name;
            this._code = code;
            this._phone = phone;
            this._balance = balance;
            this._birthday = birthday;
            this._birthday_type = birthday_type;
        }
        #region Model
        private int _id;
        private string _name;
        private string _code;
        private string _phone;
        private Decimal _balance;
        private DateTime _birthday;
        private bool _birthday_type;
        /// <summary>
        /// Stays 0 until it is set. Member.Update uses it in its where clause.
        /// </summary>
        public int id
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
        public string Phone
        {
            set { _phone = value; }
            get { return _phone; }
        }
        public decimal Balance
        {
            set { _balance = value; }
            get { return _balance; }
        }
        public DateTime Birthday
        {
            set { _birthday = value; }
            get { return _birthday; }
        }
        public bool Birthday_Type
        {
            set { _birthday_type = value; }
            get { return _birthday_type; }
        }
        #endregion Model
    }
}
