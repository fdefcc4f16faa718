/*
 * Converts horizontal lengths between millimetres and screen pixels. The ratio comes from the
 * GDI-reported width, in pixels and in millimetres, of a temporary panel's display device, and it
 * is queried fresh on each call. The class also holds static width, height and control-list
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ConsoleApplication1
{
    public static class BarCodeInfo
    {
        public static float Width;

        public static float Height;
 
        public static List<Control> ListControl = new List<Control>();
 
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int Index);

        /// <summary>
        /// Multiplies by pixels per millimetre. For example, 1920 pixels over 508 mm gives about
        /// 3.78, so 10 mm becomes about 37.8 pixels.
        /// </summary>
        public static double MillimetersToPixelsWidth(double length)
        {
            Panel panel = new Panel();
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(panel.Handle);
            IntPtr HDC = graphics.GetHdc();

            int HORZSIZE = GetDeviceCaps(HDC, 4);
            int HORZRES = GetDeviceCaps(HDC, 8);
            // The device context is released before the Graphics that handed it out is disposed.
            graphics.ReleaseHdc(HDC);
            graphics.Dispose();
            panel.Dispose();

            return (double)HORZRES / (double)HORZSIZE * length;

        }


        /// <summary>
        /// Divides by the same ratio, so it reverses the method above: 37.8 pixels at 3.78 per
        /// millimetre gives 10 mm.
        /// </summary>
        public static double PixelsWidthToMillimeters(double length)
        {
            Panel panel = new Panel();
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(panel.Handle);
            IntPtr HDC = graphics.GetHdc();

            int HORZSIZE  =GetDeviceCaps(HDC, 4);
            int HORZRES = GetDeviceCaps(HDC, 8);
            graphics.ReleaseHdc(HDC);
            graphics.Dispose();
            panel.Dispose();

            return length / ((double)HORZRES / (double)HORZSIZE);
        }
    }
}
