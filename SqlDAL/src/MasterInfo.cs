/*
 * Plain data holder for one administrator account, with name, password, account, authority, phone,
 * sex and status values. It has no behavior beyond storing and returning these values, and it is
 * filled either field by field or through the full constructor.
 */
namespace SqlDAL
{
    /// <summary>
    /// 管理员管理
    /// </summary>
    public class MasterInfo
    {
        public MasterInfo()
        { }
        /// <summary>
        /// The constructor takes every field except ID, in the order name, password, account,
        /// authority, tel, sex, stater. Account comes after password, so positional callers must
        /// keep that order. ID stays 0 until it is set.
        /// </summary>
        public MasterInfo(string name, string password, string account, string authority,string tel ,string sex,string stater)
        {
            _name = name;
            _password = password;
            _account = account;
            _authority = authority;
            _tel=tel;
            _sex=sex;
            _stater=stater;
        }
        #region Model
        /// <summary>
        /// ID is an int, unlike the long IDs used by the other model classes.
        /// </summary>
        private int _id;
        private string _name;
        private string _password;
        private string _account;
        private string _authority;
        private string _tel;
        private string _sex;
        /// <summary>
        /// Stater is a free string, so this class places no limit on its values.
        /// </summary>
        private string _stater;
        /// <summary>
        /// 唯一标识
        /// </summary>
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            set { _password = value; }
            get { return _password; }
        }
        /// <summary>
        /// 账户
        /// </summary>
        public string Account
        {
            set { _account = value; }
            get { return _account; }
        }
        /// <summary>
        /// 权限
        /// </summary>
        public string Authority
        {
            set { _authority = value; }
            get { return _authority; }
        }
        /// <summary>
        /// 手机号码
        /// </summary>
        public string Tel
        {
            set { _tel = value; }
            get { return _tel; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        public string Sex
        {
            set { _sex = value; }
            get { return _sex; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string Stater
        {
            set { _stater = value; }
            get { return _stater; }
        }
        #endregion Model

    }
}
