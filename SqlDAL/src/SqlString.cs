using System;

namespace SqlDAL
{
    //SQL文本转义
    internal static class SqlString
    {
        public static string Quote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
