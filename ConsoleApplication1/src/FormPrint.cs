/*
 * Hosts a print preview for a PrintDocument and can send the same document to the printer. The
 * constructor takes the caller's document, or creates one whose PrintPage is relayed to this
 * form's PrintPage event. Load hooks BeginPrint and hands the document to the preview control, and
 * FormClosed undoes both. Every render, preview or print, fires BeginPrint, which zeroes
 * ExportPrint's static row and page counters so paging restarts. The toolbar steps StartPage
 * between 0 and PageCount and prints with the controller saved at Load.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using AlSkin.AlForm;

namespace ConsoleApplication1
{
    /// <summary>
    /// 打印预览：显示调用方 PrintDocument 画出的各页(ExportPrint.Print)，并在默认打印机上打印。
    /// 调用方的 printDocument1 已在设计器中挂好 PrintPage；没有文档时(null)用自己的文档转发 PrintPage 事件。
    /// </summary>
    public class FormPrint : AlBaseForm
    {
        /// <summary>
        /// Either the caller's document or one created here. It is never null after construction.
        /// </summary>
        PrintDocument document;
        /// <summary>文档原来的打印控制器：预览控件画页时换上自己的，打印和关闭时换回。</summary>
        PrintController controller;
        public event PrintPageEventHandler PrintPage;
        /// <summary>最后一页的序号(调用方赋 ExportPrint._count)，下一页翻到此为止。</summary>
        public int PageCount { get; set; }

        public FormPrint(PrintDocument doc)
        {
            InitializeComponent();
            document = doc;
            // With no document given, pages come only from handlers on this form's PrintPage
            // event.
            if (document == null)
            {
                document = new PrintDocument();
                document.PrintPage += document_PrintPage;
            }
        }

        private void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            // With no subscriber the handler draws nothing.
            if (PrintPage != null) PrintPage(sender, e);
        }

        // ExportPrint 以静态的 _rows/_count 分页：每次预览或打印都从第一行重新开始。
        private void document_BeginPrint(object sender, PrintEventArgs e)
        {
            ExportPrint._rows = 0;
            ExportPrint._count = 0;
        }

        private void FormPrint_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
            document.BeginPrint += document_BeginPrint;
            // Saved before the preview control gets the document, so the original controller can
            // be put back for printing and on close.
            controller = document.PrintController;
            printPreviewControl1.Document = document;
        }

        private void FormPrint_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unhooked because the caller's document outlives this form. Otherwise its later
            // prints would still zero ExportPrint's counters through this handler.
            document.BeginPrint -= document_BeginPrint;
            document.PrintController = controller;
        }

        private void toolStripButton_Print_Click(object sender, EventArgs e)
        {
            // The preview's controller renders into images, so the saved one is swapped in for a
            // real print. The preview's controller is then restored so later previews keep
            // working.
            PrintController preview = document.PrintController;
            document.PrintController = controller;
            document.Print();
            document.PrintController = preview;
        }

        private void toolStripButton_Prev_Click(object sender, EventArgs e)
        {
            if (printPreviewControl1.StartPage > 0) printPreviewControl1.StartPage--;
        }

        private void toolStripButton_Next_Click(object sender, EventArgs e)
        {
            // PageCount is the last page index, so StartPage can reach it but not pass it.
            if (printPreviewControl1.StartPage < PageCount) printPreviewControl1.StartPage++;
        }

        private void toolStripButton_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.alLuckToolStrip1 = new AlSkin.AlControl.AlLuckToolStrip();
            this.toolStripButton_Print = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Prev = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Next = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Close = new System.Windows.Forms.ToolStripButton();
            this.printPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
            this.alLuckToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // alLuckToolStrip1
            // 
            this.alLuckToolStrip1.AutoSize = false;
            this.alLuckToolStrip1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.alLuckToolStrip1.BorderColor = System.Drawing.Color.White;
            this.alLuckToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Print,
            this.toolStripButton_Prev,
            this.toolStripButton_Next,
            this.toolStripButton_Close});
            this.alLuckToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.alLuckToolStrip1.Name = "alLuckToolStrip1";
            this.alLuckToolStrip1.OverColor = System.Drawing.Color.White;
            this.alLuckToolStrip1.OverShadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.alLuckToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.alLuckToolStrip1.Size = new System.Drawing.Size(784, 32);
            this.alLuckToolStrip1.TabIndex = 0;
            // 
            // toolStripButton_Print
            // 
            this.toolStripButton_Print.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButton_Print.Name = "toolStripButton_Print";
            this.toolStripButton_Print.Size = new System.Drawing.Size(60, 29);
            this.toolStripButton_Print.Text = "打  印";
            this.toolStripButton_Print.Click += new System.EventHandler(this.toolStripButton_Print_Click);
            // 
            // toolStripButton_Prev
            // 
            this.toolStripButton_Prev.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButton_Prev.Name = "toolStripButton_Prev";
            this.toolStripButton_Prev.Size = new System.Drawing.Size(60, 29);
            this.toolStripButton_Prev.Text = "上一页";
            this.toolStripButton_Prev.Click += new System.EventHandler(this.toolStripButton_Prev_Click);
            // 
            // toolStripButton_Next
            // 
            this.toolStripButton_Next.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButton_Next.Name = "toolStripButton_Next";
            this.toolStripButton_Next.Size = new System.Drawing.Size(60, 29);
            this.toolStripButton_Next.Text = "下一页";
            this.toolStripButton_Next.Click += new System.EventHandler(this.toolStripButton_Next_Click);
            // 
            // toolStripButton_Close
            // 
            this.toolStripButton_Close.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButton_Close.Name = "toolStripButton_Close";
            this.toolStripButton_Close.Size = new System.Drawing.Size(60, 29);
            this.toolStripButton_Close.Text = "关  闭";
            this.toolStripButton_Close.Click += new System.EventHandler(this.toolStripButton_Close_Click);
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.printPreviewControl1.AutoZoom = true;
            this.printPreviewControl1.Location = new System.Drawing.Point(0, 32);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new System.Drawing.Size(784, 530);
            this.printPreviewControl1.TabIndex = 1;
            // 
            // FormPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.printPreviewControl1);
            this.Controls.Add(this.alLuckToolStrip1);
            this.MinimizeBox = false;
            this.Name = "FormPrint";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印预览";
            this.Load += new System.EventHandler(this.FormPrint_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPrint_FormClosed);
            this.alLuckToolStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private AlSkin.AlControl.AlLuckToolStrip alLuckToolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Print;
        private System.Windows.Forms.ToolStripButton toolStripButton_Prev;
        private System.Windows.Forms.ToolStripButton toolStripButton_Next;
        private System.Windows.Forms.ToolStripButton toolStripButton_Close;
        private System.Windows.Forms.PrintPreviewControl printPreviewControl1;
    }
}
