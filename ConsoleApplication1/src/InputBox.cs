/*
 * Single-line input dialog: the caller subscribes to click and shows the form, then receives the
 * trimmed text with true from OK or false from Cancel. Both buttons close the form, and closing
 * through the title bar raises nothing.
 */
using System;
using System.Windows.Forms;
using AlSkin.AlControl;
using AlSkin.AlForm;

namespace ConsoleApplication1
{
    /// <summary>
    /// 输入框：确定或取消时以 click(文本, 是否确定) 回传
    /// </summary>
    public class InputBox : AlBaseForm
    {
        public event InputBoxHandler click;

        public InputBox()
        {
            InitializeComponent();
        }

        public InputBox(string text)
        {
            InitializeComponent();
            textBox1.Text = text;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Whitespace-only input is refused and keeps the dialog open, so an OK callback always
            // carries non-empty text.
            if (textBox1.Text.Trim() == "")
            {
                MessageBox.Show("请输入内容！");
                return;
            }
            if (click != null)
                click(textBox1.Text.Trim(), true);
            Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel reports the trimmed text too, even when it is empty.
            if (click != null)
                click(textBox1.Text.Trim(), false);
            Close();
        }

        private void InputBox_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
        }

        #region 初始化
        private TextBox textBox1;
        private AlButton button_OK;
        private AlButton button_Cancel;

        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.button_OK = new AlButton();
            this.button_Cancel = new AlButton();
            this.SuspendLayout();
            this.textBox1.Location = new System.Drawing.Point(12, 15);
            this.textBox1.Size = new System.Drawing.Size(260, 21);
            this.textBox1.MaxLength = 50;
            this.button_OK.Location = new System.Drawing.Point(116, 48);
            this.button_OK.Size = new System.Drawing.Size(75, 25);
            this.button_OK.Text = "确定";
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            this.button_Cancel.Location = new System.Drawing.Point(197, 48);
            this.button_Cancel.Size = new System.Drawing.Size(75, 25);
            this.button_Cancel.Text = "取消";
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            this.AcceptButton = this.button_OK;
            this.ClientSize = new System.Drawing.Size(284, 85);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "InputBox";
            this.Load += new EventHandler(this.InputBox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
