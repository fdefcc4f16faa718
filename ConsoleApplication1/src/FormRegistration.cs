/*
 * Shows the registration dialog: on load it fills the read-only serial box from Program.ProID and
 * applies the program's icon and background color. Clicking register checks the entered code with
 * Program.GetRegistration; on success it writes the serial and code to a file in a hidden "~"
 * folder, closes the form and sets Program.IsReg. If IsReg is still false when the form closes,
 * the close callback is raised.
 */
using AlSkin.AlForm;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ConsoleApplication1
{
    public partial class FormRegistration : AlBaseForm
    {
        public HandledEventHandler close;

        public FormRegistration(){
            InitializeComponent();
        }
        /// <summary>
        /// 加载页面
        /// </summary>
        private void FormGoodsSet_Load(object sender, EventArgs e){
            //绑定图标
            this.Icon = Program.LogoIco;
            this.textBox_ID.Text = Program.ProID;
            this.BackColor = Program.BackColor;
        }
        private void button9_Click(object sender,EventArgs e){
            if (Program.GetRegistration(this.TextBox_Name.Text)){
                MessageBox.Show("注册成功！程序将重新启动。");
                string strPath = "d:\\";
                if (Directory.Exists(strPath) == false){
                    // Falls back to the root of the startup drive, e.g. "C:\App" gives "C:\".
                    strPath = Application.StartupPath.Substring(0, Application.StartupPath.IndexOf(":")) + ":\\";
                }
                DirectoryInfo info = Directory.CreateDirectory(strPath + "~\\");
                info.Attributes = FileAttributes.Hidden;//设置目录为隐藏文件（操作系统的）
                string path = strPath + "~\\test";
                FileStream stream = File.Create(path);
                StreamWriter writer = new StreamWriter(stream);
                // Substring(1) drops the serial's first character and throws if the serial is
                // empty.
                string bb = this.textBox_ID.Text.Substring(1);
                writer.WriteLine(bb);//写一行文本
                string bb1 = this.TextBox_Name.Text;
                writer.WriteLine(bb1);//写一行文本
                writer.Close();//关闭此文件，文件不丢失
                stream.Close();//os流必须关闭
                this.Close();
                Program.IsReg = true;
            }else{
                MessageBox.Show("注册码填写错误！");
                this.TextBox_Name.Text = "";
            }
        }
        //注册窗口关闭
        private void FormRegistration_FormClosing(object sender,FormClosingEventArgs e){
            // A null close callback means nobody subscribed, so nothing is raised.
            if (!Program.IsReg && close != null){//退出窗口
                close(null, null);
            }
        }
    }
}
