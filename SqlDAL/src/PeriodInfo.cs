/*
 * Holds the header of a period order as `GoodsPeriod.Adds` writes it to the Period table. It
 * carries order code, master id and name, creation time, total quantity, type and remark.
 */
using System;

namespace SqlDAL
{
    public class PeriodInfo
    {
        public PeriodInfo()
        { }
        /// <summary>
        /// Takes every column except id, which stays 0; the Period insert never supplies it.
        /// </summary>
        public PeriodInfo(string code, long masterid, string mastername, DateTime createtime, int totalnumber, int type, string remark)
        {
            _code = code;
            _masterid = masterid;
            _mastername = mastername;
            _createtime = createtime;
            _totalnumber = totalnumber;
            _type = type;
            _remark = remark;
        }
        #region Model
        private long _id;
        private string _code;
        private long _masterid;
        private string _mastername;
        private DateTime _createtime;
        private int _totalnumber;
        private int _type;
        private string _remark;
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string Code
        {
            set { _code = value; }
            get { return _code; }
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
        public DateTime CreateTime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        /// <summary>
        /// Stored as given; `Adds` does not recompute it from the lines.
        /// </summary>
        public int TotalNumber
        {
            set { _totalnumber = value; }
            get { return _totalnumber; }
        }
        /// <summary>
        /// `GoodsPeriod.Adds` treats 0 as adding stock and every other value as removing it.
        /// </summary>
        public int Type
        {
            set { _type = value; }
            get { return _type; }
        }
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        #endregion Model

    }
}
