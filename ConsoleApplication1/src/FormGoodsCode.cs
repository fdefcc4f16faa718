/*
 * Shows a small dialog that replaces one goods item number with a new one. The constructor stores
 * the old number, the Load handler shows it in a read-only box, and the save button checks the
 * input, asks SqlDAL.Goods whether the new number is taken, updates it, writes a summary log entry
 * and closes. Any failed check or update keeps the dialog open.
 */
#region

using System;
using System.Windows.Forms;

#endregion

namespace ConsoleApplication1
{
    /// <summary>
    /// 商品货号修改
    /// </summary>
    public class FormGoodsCode : AlSkin.AlForm.AlBaseForm
    {
        /// <summary>
        /// Item number being replaced; set once by the constructor and used both to fill the
        /// read-only box and as the key passed to UpdateCode.
        /// </summary>
        private string _goodscode;

        /// <summary>
        /// InitializeComponent runs first so the controls exist; _goodscode is read only later, by
        /// the Load and save handlers, so it is set before either of them can run.
        /// </summary>
        public FormGoodsCode(string goodscode)
        {
            InitializeComponent();
            _goodscode = goodscode;
        }
        private void button9_Click(object sender, EventArgs e)
        {
            // Checks run in order: all three boxes filled, the two new entries equal, new number
            // unused. Each failure shows a message and leaves the form open without touching data.
            if (TextBox_Code.Text == "" || textBox_ConCode.Text=="" || TextBox_NewCode.Text == "")
            {
                // If the form was opened with an empty or null number, the read-only old-number
                // box stays empty, so this check refuses every save.
                MessageBox.Show("请将信息填写完整", "");
                return;
            }
            if (textBox_ConCode.Text != TextBox_NewCode.Text)
            {
                MessageBox.Show("两次输入不一致！");
                return;
            }
            // Exists is queried before UpdateCode in a separate call, so the number could be taken
            // by another user between the two calls.
            if ((new SqlDAL.Goods().Exists(TextBox_NewCode.Text)))
            {
                MessageBox.Show("商品货号已存在！");
                return;
            }
            // The old number passed here comes from _goodscode, not from TextBox_Code.Text.
            if ((new SqlDAL.Goods().UpdateCode(_goodscode, TextBox_NewCode.Text)))
            {

                // The log entry is written only after UpdateCode reports success, and records both
                // numbers and Program.CurrMaster as the operator.
                new SqlDAL.SummaryLog().Add(new SqlDAL.SummaryLogInfo(
                    "修改商品编号；旧商品编号：" + _goodscode + ",新商品编号：" + TextBox_NewCode.Text,
                    DateTime.Now,
                    Program.CurrMaster,
                    (int)SqlDAL.SummaryLogInfo.CZ_Categorys.Edit));
                MessageBox.Show("更改成功！", "");
                // The dialog closes only on success, so after any other message the user can
                // correct the input and retry.
                Close();
            }
            else
            {
                MessageBox.Show("添加失败", "");
            }
        }

        private void button8_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormGoodsCode_Load(object sender, EventArgs e)
        {

            TextBox_Code.Text = _goodscode;
            // Read-only so the key sent to UpdateCode matches the number the dialog was opened
            // with.
            TextBox_Code.ReadOnly = true;
           
        }

        #region 释放对象

        protected override void Dispose(bool disposing)
        {
            // The null check matters because InitializeComponent does not create components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TextBox_NewCode = new System.Windows.Forms.TextBox();
            this.Label_NewCode = new System.Windows.Forms.Label();
            this.TextBox_Code = new System.Windows.Forms.TextBox();
            this.Label_Code = new System.Windows.Forms.Label();
            this.button9 = new AlSkin.AlControl.AlButton();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_ConCode = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // TextBox_NewCode
            // 
            this.TextBox_NewCode.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.TextBox_NewCode.Location = new System.Drawing.Point(91, 89);
            this.TextBox_NewCode.Name = "TextBox_NewCode";
            this.TextBox_NewCode.Size = new System.Drawing.Size(146, 21);
            this.TextBox_NewCode.TabIndex = 55;
            // 
            // Label_NewCode
            // 
            this.Label_NewCode.AutoSize = true;
            this.Label_NewCode.BackColor = System.Drawing.Color.Transparent;
            this.Label_NewCode.Location = new System.Drawing.Point(45, 91);
            this.Label_NewCode.Name = "Label_NewCode";
            this.Label_NewCode.Size = new System.Drawing.Size(41, 12);
            this.Label_NewCode.TabIndex = 49;
            this.Label_NewCode.Text = "新货号";
            // 
            // TextBox_Code
            // 
            this.TextBox_Code.Location = new System.Drawing.Point(91, 54);
            this.TextBox_Code.Name = "TextBox_Code";
            this.TextBox_Code.Size = new System.Drawing.Size(146, 21);
            this.TextBox_Code.TabIndex = 46;
            // 
            // Label_Code
            // 
            this.Label_Code.AutoSize = true;
            this.Label_Code.BackColor = System.Drawing.Color.Transparent;
            this.Label_Code.Location = new System.Drawing.Point(45, 54);
            this.Label_Code.Name = "Label_Code";
            this.Label_Code.Size = new System.Drawing.Size(41, 12);
            this.Label_Code.TabIndex = 40;
            this.Label_Code.Text = "旧货号";
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.Color.Transparent;
            this.button9.BaseColor = System.Drawing.Color.Teal;
            this.button9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button9.Location = new System.Drawing.Point(91, 152);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(83, 27);
            this.button9.TabIndex = 42;
            this.button9.Text = "保  存 (&B)";
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(21, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 49;
            this.label4.Text = "确认新货号";
            // 
            // textBox_ConCode
            // 
            this.textBox_ConCode.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.textBox_ConCode.Location = new System.Drawing.Point(91, 122);
            this.textBox_ConCode.Name = "textBox_ConCode";
            this.textBox_ConCode.Size = new System.Drawing.Size(146, 21);
            this.textBox_ConCode.TabIndex = 55;
            // 
            // FormGoodsCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(257, 188);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.textBox_ConCode);
            this.Controls.Add(this.TextBox_NewCode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Label_NewCode);
            this.Controls.Add(this.Label_Code);
            this.Controls.Add(this.TextBox_Code);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGoodsCode";
            this.ShowInTaskbar = false;
            this.Text = "货号修改";
            this.Load += new System.EventHandler(this.FormGoodsCode_Load);
            this.Controls.SetChildIndex(this.TextBox_Code, 0);
            this.Controls.SetChildIndex(this.Label_Code, 0);
            this.Controls.SetChildIndex(this.Label_NewCode, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.TextBox_NewCode, 0);
            this.Controls.SetChildIndex(this.textBox_ConCode, 0);
            this.Controls.SetChildIndex(this.button9, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.TextBox TextBox_NewCode;
        internal System.Windows.Forms.Label Label_NewCode;
        internal System.Windows.Forms.TextBox TextBox_Code;
        internal System.Windows.Forms.Label Label_Code;
        /// <summary>
        /// This is the save button; InitializeComponent wires its Click event to button9_Click.
        /// </summary>
        internal AlSkin.AlControl.AlButton button9;
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox textBox_ConCode;

        #endregion
    }
}
