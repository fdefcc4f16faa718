namespace ConsoleApplication1
{
    /// <summary>
    /// 多线程用
    /// </summary>
    internal delegate void FlushClient();
}
