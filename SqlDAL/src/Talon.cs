/*
 * Lists Talon rows with the name of each row's BetUnit joined in. The left join keeps rows that
 * have no matching BetUnit, and strWhere is added as raw SQL.
 */
using System.Data;


namespace SqlDAL
{
    public class Talon
    {
        public Talon()
        { }

        //列表
        public DataTable GetTalonList(string strWhere)
        {
            string SQLstr = "select Talon.*,BetUnit.Name as BetUnitName from Talon left join BetUnit "
                + "on Talon.BetUnitID=BetUnit.ID ";
            if (strWhere != "")
            {
                SQLstr += " where " + strWhere;
            }
            return SQLTJ.SqlSelect(SQLstr);
        }
    }
}
