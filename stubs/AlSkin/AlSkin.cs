// Stand-in for the AlSkin skin-control library: plain WinForms controls with the
// members the forms set or call. Colours and images are kept but not drawn.
using System.Drawing;
using System.Windows.Forms;

namespace AlSkin.AlForm
{
    public class AlBaseForm : Form
    {
        public Bitmap BacklightImg { get; set; }
    }
}

namespace AlSkin.AlControl
{
    public enum GroupBoxBorderStyle { Flat, Rectangle }

    public class AlButton : Button
    {
        public Color BaseColor { get; set; }
        public int ImageWidth { get; set; }
    }

    public class AlGroupBox : GroupBox
    {
        public Color BorderColor { get; set; }
        public GroupBoxBorderStyle BorderStyle { get; set; }
    }

    public class AlLuckToolStrip : ToolStrip
    {
        public Color BorderColor { get; set; }
        public Color OverColor { get; set; }
        public Color OverShadeColor { get; set; }
    }

    /// <summary>Busy indicator: visible between Start and Stop.</summary>
    public class AlLoadingProgress : Control
    {
        public AlLoadingProgress() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        public Color BaseColor { get; set; }
        public void Start() { Visible = true; }
        public void Stop() { Visible = false; }
    }
}

namespace AlSkin.Win32 { }
