/*
 * Carries one operation log entry for SummaryLog.Add. The four-argument constructor copies ID,
 * Name and Account out of the given MasterInfo. The entry therefore keeps those values as they
 * were when it was built.
 */
using System;

namespace SqlDAL
{
    /// <summary>
    /// 操作日志
    /// </summary>
    public class SummaryLogInfo
    {
        public SummaryLogInfo()
        { }

        /// <summary>
        /// master must not be null, because its members are read directly.
        /// </summary>
        public SummaryLogInfo(string content, DateTime createtime, MasterInfo master, int type)
        {
            this._content = content;
            this._createtime = createtime;
            this._masterid = master.ID;
            this._mastername = master.Name;
            this._type = type;
            this._masteraccount = master.Account;
        }

        /// <summary>
        /// 操作类别
        /// </summary>
        public enum CZ_Categorys
        {
            /// <summary>
            /// Type is an int, so these values must be cast before use. For example,
            /// (int)CZ_Categorys.Edit gives 1.
            /// </summary>
            Add = 0,
            Edit = 1,
            Delete = 2
        }

        #region Model
        private long _id;
        private string _content;
        private DateTime _createtime;
        private long _masterid;
        private string _mastername;
        private int _type;
        private string _masteraccount;
        /// <summary>
        /// Neither constructor sets this, and SummaryLog.Add does not write it.
        /// </summary>
        public long ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public string Content
        {
            set { _content = value; }
            get { return _content; }
        }
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        public long MasterID
        {
            set { _masterid = value; }
            get { return _masterid; }
        }
        public string MasterName
        {
            set { _mastername = value; }
            get { return _mastername; }
        }
        public int Type
        {
            set { _type = value; }
            get { return _type; }
        }
        public string MasterAccount
        {
            set { _masteraccount = value; }
            get { return _masteraccount; }
        }
        #endregion Model
    }
}
