namespace ConsoleApplication1
{
    partial class FormRegistration
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing){
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent(){
            this.TextBox_Name = new System.Windows.Forms.TextBox();
            this.Label_Name = new System.Windows.Forms.Label();
            this.Label_Code = new System.Windows.Forms.Label();
            this.button9 = new AlSkin.AlControl.AlButton();
            this.textBox_ID = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // TextBox_Name
            // 
            this.TextBox_Name.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.TextBox_Name.Location = new System.Drawing.Point(95, 111);
            this.TextBox_Name.Name = "TextBox_Name";
            this.TextBox_Name.Size = new System.Drawing.Size(231, 21);
            this.TextBox_Name.TabIndex = 55;
            // 
            // Label_Name
            // 
            this.Label_Name.AutoSize = true;
            this.Label_Name.BackColor = System.Drawing.Color.Transparent;
            this.Label_Name.Location = new System.Drawing.Point(36, 115);
            this.Label_Name.Name = "Label_Name";
            this.Label_Name.Size = new System.Drawing.Size(53, 12);
            this.Label_Name.TabIndex = 49;
            this.Label_Name.Text = "注册码：";
            // 
            // Label_Code
            // 
            this.Label_Code.AutoSize = true;
            this.Label_Code.BackColor = System.Drawing.Color.Transparent;
            this.Label_Code.Location = new System.Drawing.Point(35, 73);
            this.Label_Code.Name = "Label_Code";
            this.Label_Code.Size = new System.Drawing.Size(53, 12);
            this.Label_Code.TabIndex = 40;
            this.Label_Code.Text = "系列号：";
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.Color.Transparent;
            this.button9.BaseColor = System.Drawing.Color.Transparent;
            this.button9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button9.Location = new System.Drawing.Point(145, 197);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(83, 27);
            this.button9.TabIndex = 42;
            this.button9.Text = "注  册";
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // textBox_ID
            // 
            this.textBox_ID.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBox_ID.Location = new System.Drawing.Point(94, 70);
            this.textBox_ID.Name = "textBox_ID";
            this.textBox_ID.ReadOnly = true;
            this.textBox_ID.Size = new System.Drawing.Size(231, 21);
            this.textBox_ID.TabIndex = 55;
            // 
            // FormRegistration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(366, 233);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.textBox_ID);
            this.Controls.Add(this.TextBox_Name);
            this.Controls.Add(this.Label_Name);
            this.Controls.Add(this.Label_Code);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRegistration";
            this.ShowInTaskbar = false;
            this.Text = "软件注册";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRegistration_FormClosing);
            this.Load += new System.EventHandler(this.FormGoodsSet_Load);
            this.Controls.SetChildIndex(this.Label_Code, 0);
            this.Controls.SetChildIndex(this.Label_Name, 0);
            this.Controls.SetChildIndex(this.TextBox_Name, 0);
            this.Controls.SetChildIndex(this.textBox_ID, 0);
            this.Controls.SetChildIndex(this.button9, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        internal System.Windows.Forms.TextBox TextBox_Name;
        internal System.Windows.Forms.Label Label_Name;
        internal System.Windows.Forms.Label Label_Code;
        internal AlSkin.AlControl.AlButton button9;
        internal System.Windows.Forms.TextBox textBox_ID;
    }
}
