/*
 * A PictureBox that shows a Code128 (set B) barcode image as its background and paints a dashed
 * frame around its edges in Program.BackColor. The constructor runs InitializeComponent first,
 * which hooks the Paint handler, and then builds the image.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel;

namespace ConsoleApplication1
{
    public class myBarCode : PictureBox
    {
        private int _datatype = 1;
        private string _dataname = "BarCode";

        private IContainer components;
        public Code128 _code128 = new Code128();

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // myBarCode
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.myBarCode_Paint);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        public int DataType
        {
            get { return _datatype; }
            set { _datatype = value; }
        }
        public string DataName
        {
            get { return _dataname; }
            set { _dataname = value; }
        }

        public myBarCode()
        {
            InitializeComponent();
            // The font is set before GetCodeImage runs, so the image is built with it.
            _code128.ValueFont = new Font(FontFamily.GenericMonospace, 9);

            // The image is built once from the DataName value held at construction; setting
            // DataName later does not rebuild it.
            this.BackgroundImage = _code128.GetCodeImage(_dataname, Code128.Encode.Code128B);
        }
        private void myBarCode_Paint(object sender, PaintEventArgs e)
        {
            int i = 0;
            // A pen is created on every paint and disposed at the end of the handler.
            Pen p = new Pen(Program.BackColor, 1);
            while (i < this.Width)
            {
                if (i % 2 == 0)
                {
                    // Only every other 5-pixel step is drawn, so the frame is dashed: i = 0 draws
                    // 0-5, i = 5 is skipped, i = 10 draws 10-15.
                    e.Graphics.DrawLine(p, i, 0, i + 5, 0);
                    // The bottom edge is drawn at Height - 1, the last visible pixel row, because
                    // a line at Height would fall outside the control.
                    e.Graphics.DrawLine(p, i, this.Height - 1, i + 5, this.Height - 1);
                }
                i = i + 5;
            }
            i = 0;
            // This applies the same 5-pixel dash pattern to the left edge at x = 0 and the right
            // edge at Width - 1.
            while (i < this.Height)
            {
                if (i % 2 == 0)
                {
                    e.Graphics.DrawLine(p, 0, i, 0, i + 5);
                    e.Graphics.DrawLine(p, this.Width - 1, i, this.Width - 1, i + 5);
                }
                i = i + 5;
            }
            p.Dispose();
        }
    }
}
