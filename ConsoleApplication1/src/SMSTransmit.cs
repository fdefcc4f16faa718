/*
 * A form that sends one message text to a list of phone numbers, one per line, which the string
 * constructor can prefill. On Send, each trimmed number is passed with the content to the web
 * service, and the returned values are summed into a count. That count is written to the summary
 * log and shown; an exception stops the loop and returns before logging.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 短信发送
    /// </summary>
    public class SMSTransmit : BaseNormalForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox textBox_Phone;
        private Label label2;
        private TextBox textBox_Content;
        private AlSkin.AlControl.AlButton button_Send;

        public SMSTransmit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 接收号码以 "\n" 分隔，每行一个
        /// </summary>
        public SMSTransmit(string phones)
        {
            InitializeComponent();
            // TrimEnd drops trailing newlines so no blank last line appears, e.g. "a\nb\n" gives
            // the two lines a and b.
            textBox_Phone.Lines = phones.TrimEnd('\n').Split('\n');
        }

        private void SMSTransmit_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
        }

        private void button_Send_Click(object sender, EventArgs e)
        {
            // Splitting on both \r and \n with RemoveEmptyEntries covers the \r\n line breaks of
            // the multiline box and skips blank lines, e.g. "a\r\n\r\nb" yields a and b.
            string[] phones = textBox_Phone.Text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (phones.Length == 0)
            {
                MessageBox.Show("请输入接收号码！");
                return;
            }
            if (textBox_Content.Text == "")
            {
                MessageBox.Show("请输入短信内容！");
                return;
            }
            int count = 0;
            try
            {
                update.Service service = new update.Service();
                foreach (string phone in phones)
                {
                    // Each call's return value is added, so count is the total the service reports
                    // rather than the number of phones tried.
                    count += service.SMS_Transmit(phone.Trim(), textBox_Content.Text);
                }
            }
            catch (Exception ex)
            {
                // A failure on any number abandons the remaining ones and returns before the log
                // entry and success message.
                MessageBox.Show("短信发送失败：" + ex.Message);
                return;
            }
            new SummaryLog().Add(new SummaryLogInfo("发送短信 " + count + " 条", DateTime.Now, Program.CurrMaster, 0));
            MessageBox.Show("成功发送短信 " + count + " 条！");
        }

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
            this.label1 = new Label();
            this.textBox_Phone = new TextBox();
            this.label2 = new Label();
            this.textBox_Content = new TextBox();
            this.button_Send = new AlSkin.AlControl.AlButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(110, 20);
            this.label1.Name = "label1";
            this.label1.Text = "接收号码（每行一个）：";
            // 
            // textBox_Phone
            // 
            this.textBox_Phone.Anchor = AnchorStyles.Top;
            this.textBox_Phone.Location = new Point(110, 40);
            this.textBox_Phone.Multiline = true;
            this.textBox_Phone.Name = "textBox_Phone";
            this.textBox_Phone.ScrollBars = ScrollBars.Vertical;
            this.textBox_Phone.Size = new Size(160, 300);
            this.textBox_Phone.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(290, 20);
            this.label2.Name = "label2";
            this.label2.Text = "短信内容：";
            // 
            // textBox_Content
            // 
            this.textBox_Content.Anchor = AnchorStyles.Top;
            this.textBox_Content.Location = new Point(290, 40);
            this.textBox_Content.Multiline = true;
            this.textBox_Content.Name = "textBox_Content";
            this.textBox_Content.Size = new Size(320, 260);
            this.textBox_Content.TabIndex = 1;
            // 
            // button_Send
            // 
            this.button_Send.Anchor = AnchorStyles.Top;
            this.button_Send.BackColor = Color.Transparent;
            this.button_Send.BaseColor = Color.Silver;
            this.button_Send.Cursor = Cursors.Hand;
            this.button_Send.Location = new Point(530, 310);
            this.button_Send.Name = "button_Send";
            this.button_Send.Size = new Size(80, 28);
            this.button_Send.TabIndex = 2;
            this.button_Send.Text = "发  送";
            this.button_Send.UseVisualStyleBackColor = false;
            this.button_Send.Click += new EventHandler(this.button_Send_Click);
            // 
            // SMSTransmit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(717, 400);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_Phone);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_Content);
            this.Controls.Add(this.button_Send);
            this.Name = "SMSTransmit";
            this.ShowInTaskbar = false;
            this.Text = "短信发送";
            this.Load += new EventHandler(this.SMSTransmit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
