using System;
using System.Windows.Forms;

namespace ConsoleApplication1
{
    /// <summary>
    /// 主窗体中以标签页显示的页面的基类(Main.showForm 设置其 ZoomMode)
    /// </summary>
    public class BaseNormalForm : BaseSkinForm
    {
        bool loaded;

        /// <summary>
        /// Mono 在页面每次重新放入 panel_Main 时都再引发 Load：每个页面只加载一次，切换标签后保持原样。
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (loaded) return;
            loaded = true;
            base.OnLoad(e);
        }

        /// <summary>
        /// 页面加载后 Mono 重建的窗口(切换标签时)里，滚动条落在子控件下面、点不到：
        /// 子控件建好后重新打开 AutoScroll，把滚动条放回上面。
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (loaded && AutoScroll) BeginInvoke(new MethodInvoker(delegate { AutoScroll = false; AutoScroll = true; }));
        }
    }
}
