namespace SqlDAL
{
    /// <summary>
    /// 配置文件(SQLTJ 只创建它，不读写任何键)
    /// </summary>
    public class INIFile
    {
        public INIFile()
        { }
    }
}
