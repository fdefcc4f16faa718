using System;
using System.Windows.Forms;

namespace ConsoleApplication1
{
    /// <summary>
    /// 自定义热键处理(非全局)数据结构
    /// </summary>
    public class HotKeyInfo
    {
        public IntPtr HWnd;
        /// <summary>
        /// Identifier assigned by the system when the hotkey is registered.
        /// </summary>
        public int ID;//系统为热键分配的标识
        public Keys Vk;//热键对应的键值
        /// <summary>
        /// Called when Vk is pressed.
        /// </summary>
        public HotKeyHandler Handler;//热键响应事件
    }
}
