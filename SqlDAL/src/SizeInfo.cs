/*
 * Holds one size: name, class id and code. ID is filled in separately after
 * `SizeClass.GetSizeItem` reads a row.
 */
namespace SqlDAL
{
    /// <summary>
    /// SizeInfo:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class SizeInfo
    {
        public SizeInfo()
        { }
        /// <summary>
        /// The argument order is name, class id, code, which differs from the Name, Code, ClassID
        /// column order of the Size insert.
        /// </summary>
        public SizeInfo(string name, long classid, string code)
        {
            _name = name;
            _classid = classid;
            _code = code;
        }
        #region Model
        private long _id;
        private string _name;
        private long _classid;
        private string _code;
        public long ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        public long ClassID
        {
            set { _classid = value; }
            get { return _classid; }
        }
        public string Code
        {
            set { _code = value; }
            get { return _code; }
        }
        #endregion Model

    }
}
