/*
 * Keeps the system parameters in static fields so any form can read them without a query. Load
 * copies each value from the single model returned by Arguments.GetModel and must run again after
 * the stored data changes, as the restore in SystemData does.
 */
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 系统参数(Arguments 表)
    /// </summary>
    public static class SystemArguments
    {
        public static bool Number_Neg;
        public static bool PurPrice_Mod;
        public static bool Price_Mod;
        public static string Company = "";
        public static bool Birthday_Remind;
        public static int Stock_Number;
        public static decimal Mem_Receivable;
        public static decimal Supply_Payable;
        public static decimal Between_Payable;

        /// <summary>
        /// 从数据库读取参数
        /// </summary>
        public static void Load()
        {
            ArgumentsInfo a = new Arguments().GetModel();
            Number_Neg = a.Number_Neg;
            // The stored purchase-price flag is named Pur_Mod and is exposed here as PurPrice_Mod.
            PurPrice_Mod = a.Pur_Mod;
            Price_Mod = a.Price_Mod;
            Company = a.Company;
            Birthday_Remind = a.Birthday_Remind;
            Stock_Number = a.Stock_Number;
            Mem_Receivable = a.Mem_Receivable;
            Supply_Payable = a.Supply_Payable;
            Between_Payable = a.Between_Payable;
        }
    }
}
