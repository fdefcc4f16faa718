/*
 * Lets the logged-in user change their password. The confirm handler checks the old-password box
 * against Program.CurrMaster.Password and checks that both new entries match. It then stores the
 * new password through SqlDAL.Master, copies it into Program.CurrMaster, writes a SummaryLog entry
 * and closes. The exit button only closes, and on load the form takes Program's shared back color
 * and icon.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SqlDAL;
using AlSkin.AlForm;
namespace ConsoleApplication1
{
	/// <summary>
	/// 修改密码 的摘要说明。
	/// </summary>
	public class FormPassword : AlBaseForm
	{
		private System.ComponentModel.IContainer components;
	
	
		private AlSkin.AlControl.AlButton button_Save;
		private System.Windows.Forms.TextBox textBox_RePwd;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox_OldPwd;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox_NewPwd;
		private AlSkin.AlControl.AlButton alButton1;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPassword));
            this.button_Save = new AlSkin.AlControl.AlButton();
            this.textBox_RePwd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_OldPwd = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_NewPwd = new System.Windows.Forms.TextBox();
            this.alButton1 = new AlSkin.AlControl.AlButton();
            this.SuspendLayout();
            // 
            // button_Save
            // 
            this.button_Save.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button_Save.BackColor = System.Drawing.Color.Transparent;
            this.button_Save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_Save.BaseColor = System.Drawing.Color.Transparent;
            this.button_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Save.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_Save.Image = ((System.Drawing.Image)(resources.GetObject("button_Save.Image")));
            this.button_Save.ImageWidth = 19;
            this.button_Save.Location = new System.Drawing.Point(58, 185);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(78, 24);
            this.button_Save.TabIndex = 9;
            this.button_Save.Text = "确定(&Y) ";
            this.button_Save.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Save.UseVisualStyleBackColor = false;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // textBox_RePwd
            // 
            this.textBox_RePwd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox_RePwd.Location = new System.Drawing.Point(96, 130);
            this.textBox_RePwd.Name = "textBox_RePwd";
            this.textBox_RePwd.PasswordChar = '●';
            this.textBox_RePwd.Size = new System.Drawing.Size(177, 21);
            this.textBox_RePwd.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(20, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "输入新密码：";
            // 
            // textBox_OldPwd
            // 
            this.textBox_OldPwd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox_OldPwd.Location = new System.Drawing.Point(96, 59);
            this.textBox_OldPwd.Name = "textBox_OldPwd";
            this.textBox_OldPwd.PasswordChar = '●';
            this.textBox_OldPwd.Size = new System.Drawing.Size(177, 21);
            this.textBox_OldPwd.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(20, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "输入旧密码：";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(20, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "确认新密码：";
            // 
            // textBox_NewPwd
            // 
            this.textBox_NewPwd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBox_NewPwd.Location = new System.Drawing.Point(96, 94);
            this.textBox_NewPwd.Name = "textBox_NewPwd";
            this.textBox_NewPwd.PasswordChar = '●';
            this.textBox_NewPwd.Size = new System.Drawing.Size(177, 21);
            this.textBox_NewPwd.TabIndex = 2;
            // 
            // alButton1
            // 
            this.alButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.alButton1.BackColor = System.Drawing.Color.Transparent;
            this.alButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.alButton1.BaseColor = System.Drawing.Color.Transparent;
            this.alButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.alButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.alButton1.Image = ((System.Drawing.Image)(resources.GetObject("alButton1.Image")));
            this.alButton1.ImageWidth = 19;
            this.alButton1.Location = new System.Drawing.Point(183, 185);
            this.alButton1.Name = "alButton1";
            this.alButton1.Size = new System.Drawing.Size(78, 24);
            this.alButton1.TabIndex = 9;
            this.alButton1.Text = "退出(&E) ";
            this.alButton1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.alButton1.UseVisualStyleBackColor = false;
            this.alButton1.Click += new System.EventHandler(this.alButton1_Click);
            // 
            // FormPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(311, 220);
            this.Controls.Add(this.textBox_NewPwd);
            this.Controls.Add(this.textBox_RePwd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.alButton1);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.textBox_OldPwd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPassword";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            this.Load += new System.EventHandler(this.FormPassword_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.textBox_OldPwd, 0);
            this.Controls.SetChildIndex(this.button_Save, 0);
            this.Controls.SetChildIndex(this.alButton1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.textBox_RePwd, 0);
            this.Controls.SetChildIndex(this.textBox_NewPwd, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public FormPassword()
		{
			InitializeComponent();
		}

		private void FormPassword_Load(object sender, System.EventArgs e)
		{
			this.BackColor=Program.BackColor;
			this.Icon=Program.LogoIco;
		}

		private void button_Save_Click(object sender, System.EventArgs e)
		{
		
		// The check uses the in-memory CurrMaster copy rather than the database; on a mismatch
		// only the old-password box is cleared.
		if(this.textBox_OldPwd.Text !=Program.CurrMaster.Password)
		{
			MessageBox.Show("旧密码输入不正确，请重新输入！");
			this.textBox_OldPwd.Text="";
			return;
		}
		if(this.textBox_NewPwd.Text!=this.textBox_RePwd.Text)
		{
			MessageBox.Show("两次密码输入不一致。");
			return;
		}
		
		new SqlDAL.Master().UpdatePassWord(Program.CurrMaster.ID,this.textBox_NewPwd.Text);
		// Keeping the cached copy in step means a second change in the same session is checked
		// against the new password.
		Program.CurrMaster.Password=this.textBox_NewPwd.Text;
		string summary="修改密码成功，账号："+Program.CurrMaster.Account+"姓名："+Program.CurrMaster.Name;
        		new SummaryLog().Add(new SummaryLogInfo(summary,DateTime.Now,Program.CurrMaster,0));
            MessageBox.Show("保存成功！");
			this.Close();
		}

		private void alButton1_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
