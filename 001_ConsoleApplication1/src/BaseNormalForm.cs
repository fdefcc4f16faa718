namespace ConsoleApplication1
{
    /// <summary>
    /// 主窗体中以标签页显示的页面的基类(Main.showForm 设置其 ZoomMode)
    /// </summary>
    public class BaseNormalForm : BaseSkinForm
    {
    }
}
