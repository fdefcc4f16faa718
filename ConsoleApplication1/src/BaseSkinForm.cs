/*
 * Lays the form out against a parent size: ParentFormSizeChange reads ZoomMode to place it at
 * vertical offset -30, centered or flush left, and to stretch its width and height to match.
 */
using AlSkin.AlForm;
using System.Drawing;
using System.Windows.Forms;

namespace ConsoleApplication1
{
    public partial class BaseSkinForm : AlBaseForm
    {
        public BaseNormalForm ChildForm;
        public FormZoomMode ZoomMode = FormZoomMode.None;

        public BaseSkinForm()
        {
            StartPosition = FormStartPosition.CenterParent;
        }

        public virtual void ParentFormSizeChange(Size parentSize)
        {
            if (ZoomMode == FormZoomMode.None || ZoomMode == FormZoomMode.Vertical)
            {
                // Example: parent width 800 and form width 200 give x = (800 - 200) / 2 = 300.
                Location = new Point((parentSize.Width - Width) / 2, -30);
            }
            else
            {
                Location = new Point(0, -30);
            }
            if (ZoomMode == FormZoomMode.Both)
            {
                Width = parentSize.Width;
            }
            else if (ZoomMode == FormZoomMode.Horizontal)
            {
                Width = parentSize.Width;
            }

            // Height follows the parent in every mode, including None.
            Height = parentSize.Height;
        }
    }


}
