/*
 * Holds a named, typed field value in FieldModel, and provides a PictureBox subclass that shows a
 * zoomed background image from its resources and draws a dashed border on every paint. myPicture's
 * constructor must run InitializeComponent, because that is where the Paint handler that draws the
 * border is attached.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ConsoleApplication1
{
    public class FieldModel
    {
        public string FieldName;
        public string Field;
        public string FieldType;
        public FieldModel(string fieldName, string field, string fieldType)
        {
            FieldName = fieldName;
            Field = field;
            FieldType = fieldType;
        }
    }
    public class myPicture : PictureBox
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(myPicture));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // myPicture
            // 
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.myPicture_Paint);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }        
        #endregion

        private string _photopath = "";
        public string PhotoPath
        {
            get { return _photopath; }
            set { _photopath = value; }
        }

        public myPicture()
        {
            // Loads the resource image and subscribes myPicture_Paint; without this call the
            // control has no background image and no border.
            InitializeComponent();
        }

        private void myPicture_Paint(object sender, PaintEventArgs e)
        {
            #region 设置虚线边框
            int k = 0;
            Pen lPen = new Pen(Program.BackColor, 1);
            // Steps of 5 with only even k kept give 5-pixel dashes and 5-pixel gaps; for width 23,
            // k is 0, 10 and 20, drawing 0–5, 10–15 and 20–25, where the last dash is clipped at
            // the edge.
            for (k = 0; k < this.Width; k += 5)
            {
                if (k % 2 == 0)
                {
                    e.Graphics.DrawLine(lPen, k, 0, k + 5, 0);
                    // Uses Height - 1 because Height itself lies just outside the drawable area.
                    e.Graphics.DrawLine(lPen, k, this.Height - 1, k + 5, this.Height - 1);
                }
            }
            k = 0;
            for (k = 0; k < this.Height; k += 5)
            {
                if (k % 2 == 0)
                {
                    e.Graphics.DrawLine(lPen, 0, k, 0, k + 5);
                    e.Graphics.DrawLine(lPen, this.Width - 1, k, this.Width - 1, k + 5);
                }
            }
            // A new pen is created on each paint, so it is disposed here to release its GDI+
            // handle.
            lPen.Dispose();
            #endregion
        }
    }
}
