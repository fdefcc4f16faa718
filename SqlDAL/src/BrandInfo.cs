/*
 * Holds a brand's name and numeric ID; the constructor sets only the name, so ID stays 0 until it
 * is assigned.
 */
namespace SqlDAL
{
    /// <summary>
    /// BrandInfo:品牌实体类
    /// </summary>
    public class BrandInfo
    {
        public BrandInfo(string name)
        {
            _name = name;
        }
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
