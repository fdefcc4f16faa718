/*
 * Describes one custom column. Field is the actual column name that CustomField.Add and Delete use
 * with ADOX, and FieldName and Info are descriptive text. Length sizes the column, and Type
 * selects the table: 1 Goods, 2 Supply, 3 BetUnit, 4 Member.
 */
using System;

namespace SqlDAL
{
    /// <summary>
    /// 自定义字段管理
    /// </summary>
    public class CustomFieldInfo
    {
        public CustomFieldInfo()
		{ }
        /// <summary>
        /// fieldname comes before field in the parameters. ID stays 0 until set, and Update and
        /// Delete match on it.
        /// </summary>
        public CustomFieldInfo(string fieldname,string field,string fieldtype,string info,int length,int type)
		{
            _fieldname = fieldname;
            _field = field;
            _fieldtype = fieldtype;
            _info = info;
            _length=length;
            _type=type;
		}
		#region Model
		private long _id;
        private string _fieldname;
        private string _field;
        private string _fieldtype;
        private string _info;
        private int _length;
        /// <summary>
        /// Any value other than 1 to 4 makes CustomField.Add and Delete find no table.
        /// </summary>
        private int _type;
		/// <summary>
		/// 自动编号
		/// </summary>
		public long ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 字段名
		/// </summary>
		public string FieldName
		{
			set{ _fieldname=value;}
			get{return _fieldname;}
		}
		/// <summary>
		/// 字段
		/// </summary>
		public string Field
		{
			set{ _field=value;}
			get{return _field;}
		}
		/// <summary>
		/// 字段类型,为text等
		/// </summary>
		public string FieldType
		{
			set{ _fieldtype=value;}
			get{return _fieldtype;}
		}
		/// <summary>
		/// 字段描述
		/// </summary>
		public string Info
		{
			set{ _info=value;}
			get{return _info;}
		}
		/// <summary>
		/// 字段长度
		/// </summary>
		public int Length
		{
			set{ _length=value;}
			get{return _length;}
		}
        /// <summary>
        /// 类型
        /// </summary>
        public int Type
        {
            set { _type = value; }
            get { return _type; }
        }
		#endregion Model
    }
}
