/*
 * Holds one staff record: address, name, telephone, sex as an integer, remark and an int ID.
 * `Staff.Add` ignores ID, while `Staff.Update` uses it to find the row.
 */
namespace SqlDAL
{
    /// <summary>
    /// StaffInfo:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class StaffInfo
    {
        public StaffInfo()
        { }
        /// <summary>
        /// The parameter order is address, name, telephone, sex, remark, the order in which
        /// `GetStaffItem` passes the columns. ID is left at 0 until set.
        /// </summary>
        public StaffInfo(string address, string name, string telephone, int sex, string remark)
        {
            _address = address;
            _name = name;
            _telephone = telephone;
            _sex = sex;
            _remark = remark;
        }
        #region Model
        private int _id;
        private string _address;
        private string _name;
        private string _telephone;
        private int _sex;
        private string _remark;
        /// <summary>
        /// 自动编号
        /// </summary>
        public int ID { set { _id = value; } get { return _id; } }
        
        /// <summary>
        /// 家庭住址
        /// </summary>
        public string Address
        {
            set { _address = value; }
            get { return _address; }
        }
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        /// <summary>
        /// 电话
        /// </summary>
        public string Telephone
        {
            set { _telephone = value; }
            get { return _telephone; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        public int Sex
        {
            set { _sex = value; }
            get { return _sex; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        #endregion Model

    }
}
