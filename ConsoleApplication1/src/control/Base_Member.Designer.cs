using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ConsoleApplication1.control;

namespace ConsoleApplication1.control
{
    public partial class Base_Member : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox_Member;
        private System.Windows.Forms.Button button_Member;
        public System.Windows.Forms.Label label8;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Base_Member));
            this.textBox_Member = new System.Windows.Forms.TextBox();
            this.button_Member = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox_Member
            // 
            this.textBox_Member.BackColor = System.Drawing.Color.White;
            this.textBox_Member.BorderStyle = BorderStyle.None;
            this.textBox_Member.Location = new System.Drawing.Point(0,1);
            this.textBox_Member.Name = "textBox_Member";
            this.textBox_Member.Size = new System.Drawing.Size(100, 14);
            this.textBox_Member.TabIndex = 1025;
            this.textBox_Member.Leave += new System.EventHandler(this.textBox_Member_Leave);
            // 
            // button_Member
            // 
            this.button_Member.BackColor = System.Drawing.Color.Transparent;
            this.button_Member.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("button_Member.BackgroundImage")));
            this.button_Member.BackgroundImageLayout = ImageLayout.Zoom;
            this.button_Member.FlatAppearance.BorderColor = Color.White;
            this.button_Member.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Member.Location = new System.Drawing.Point(100, -1);
            this.button_Member.Name = "button_Member";
            this.button_Member.Size = new System.Drawing.Size(23, 20);
            this.button_Member.TabIndex = 1024;
            this.button_Member.UseVisualStyleBackColor = false;
            this.button_Member.Click += new System.EventHandler(this.button_Member_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.Location = new System.Drawing.Point(-3, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 12);
            this.label8.TabIndex = 1023;
            this.label8.Text = "_________________";
            // 
            // Base_Member
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.textBox_Member);
            this.Controls.Add(this.button_Member);
            this.Controls.Add(this.label8);
            this.Name = "Base_Member";
            this.Size = new System.Drawing.Size(127, 26);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
