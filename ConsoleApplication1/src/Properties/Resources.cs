/*
 * Typed accessors over the embedded resource set: each getter asks a shared ResourceManager for an
 * entry by name and casts it to the type it returns.
 */
using System.Drawing;
using System.Resources;

namespace ConsoleApplication1.Properties
{
    /// <summary>
    /// 程序资源(Resources.resx)
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource's name in this assembly, or every getter
        /// fails at lookup.
        /// </summary>
        private static readonly ResourceManager resourceMan = new ResourceManager("ConsoleApplication1.Properties.Resources", typeof(Resources).Assembly);

        internal static Icon LogoIco
        {
            get { return (Icon)resourceMan.GetObject("LogoIco"); }
        }

        /// <summary>
        /// 标签页背景
        /// </summary>
        internal static Bitmap but_bg
        {
            get { return (Bitmap)resourceMan.GetObject("but_bg"); }
        }

        /// <summary>
        /// 操作员权限树(模块 → 页面 → 操作，属性 Text、Code)
        /// </summary>
        internal static string Str_Authority
        {
            get { return resourceMan.GetString("Str_Authority"); }
        }
    }
}
