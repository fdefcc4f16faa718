namespace ConsoleApplication1
{
    partial class BaseSkinForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseSkinForm));
            this.SuspendLayout();
            // 
            // BaseSkinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(152)))), ((int)(((byte)(36)))));
            this.BacklightImg = ((System.Drawing.Bitmap)(resources.GetObject("$this.BacklightImg")));
            this.ClientSize = new System.Drawing.Size(233, 101);
            this.Name = "BaseSkinForm";
            this.ResumeLayout(false);

        }

        #endregion



    }
}
