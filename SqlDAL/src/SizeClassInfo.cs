/*
 * Holds one size class as a plain entity: a long ID and a name, both set and read through
 * properties with no checks.
 */
namespace SqlDAL
{
    /// <summary>
    /// SizeClassInfo:尺码类别实体类
    /// </summary>
    public class SizeClassInfo
    {
        #region Model
        private long _id;
        private string _name;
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
        #endregion Model
    }
}
