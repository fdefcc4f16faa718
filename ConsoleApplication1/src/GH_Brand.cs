/*
 * A form for maintaining brands: it lists rows from the Brand table and lets the user add, rename
 * or delete them. Each toolbar action first checks a permission code through Program.HasAuthority.
 * It then asks for input through an InputBox or a Yes/No prompt and writes through the Brand data
 * class. After that it records a SummaryLog entry with Program.CurrMaster and rebinds the list
 * sorted by name. Renaming needs button3_Click to run before Brand_Edit, because the id and old
 * name reach the dialog callback only through the currbrand field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AlSkin.Win32;
using SqlDAL;
namespace ConsoleApplication1
{
    public class GH_Brand:GH_ZL
    {
        #region 初始化
        /// <summary>
        /// Releases the designer components only when called with disposing true, then always lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Only changes settings of listBox1 and the form itself; listBox1 and the toolbar buttons
        /// are not created here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.listBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBox1.ItemHeight = 14;
            this.listBox1.Location = new System.Drawing.Point(-2, 32);
            this.listBox1.Size = new System.Drawing.Size(364, 368);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MediumAquamarine;
            this.ClientSize = new System.Drawing.Size(362, 427);
            this.Name = "GH_Brand";
            this.Text = "品牌设置";
            this.Load += new System.EventHandler(this.GH_Brand_Load);
            this.ResumeLayout(false);
        }
        #endregion
        public GH_Brand()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 添加维修品牌
        /// </summary>
        void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            if (!ConsoleApplication1.Program.HasAuthority("p1_2_1"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            InputBox ibox = new InputBox();
            ibox.Text = "请输入品牌名称";
            ibox.click += new InputBoxHandler(Brand_Add);
            ibox.ShowDialog();
            ibox.Dispose();
        }
        /// <summary>
        /// Runs as the InputBox callback and does nothing unless boo is true. A name that Exists
        /// already finds is rejected before Add, so nothing is logged or rebound.
        /// </summary>
        void Brand_Add(string str, bool boo)
        {
            if (boo)
            {
                Brand b = new Brand();
                if (b.Exists(str))
                {
                    MessageBox.Show("此品牌已存在");
                    return;
                }
                b.Add(new BrandInfo(str));
                //操作日志
                SummaryLog sl = new SummaryLog();
                sl.Add(new SummaryLogInfo("添加品牌；品牌名称：" + str, DateTime.Now, Program.CurrMaster, ((int)SummaryLogInfo.CZ_Categorys.Add)));
                this.BindList("select id,[Name] from brand order by [Name]", "Name", "id");
            }
        }
        /// <summary>
        /// Set by button3_Click and read by Brand_Edit; it stays null until an edit has been
        /// started.
        /// </summary>
        BrandInfo currbrand = null;
        void button3_Click(object sender, EventArgs e)
        {
            if (!ConsoleApplication1.Program.HasAuthority("p1_2_2"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            if (this.listBox1.SelectedItem == null)
                return;
            DataRowView drv = this.listBox1.SelectedItem as DataRowView;
            InputBox ibox = new InputBox(drv["Name"].ToString());
            ibox.Text = "请输入品牌名称";
            // Keep the id and old name here because Brand_Edit gets only the typed text and the
            // flag.
            currbrand = new BrandInfo(drv["Name"].ToString());
            currbrand.ID = long.Parse(drv["id"].ToString());
            ibox.click += new InputBoxHandler(Brand_Edit);
            ibox.ShowDialog();
            ibox.Dispose();
        }
        /// <summary>
        /// The old name for the log comes from the list row that is still selected, and the id
        /// comes from currbrand. If the selection changed before this callback ran, the log would
        /// show another row's name.
        /// </summary>
        void Brand_Edit(string str, bool boo)
        {
            if (boo)
            {
                Brand b = new Brand();
                if (b.Exists(str))
                {
                    MessageBox.Show("此品牌已存在");
                    return;
                }
                currbrand.Name = str;
                DataRowView drv = this.listBox1.SelectedItem as DataRowView;
                b.Update(currbrand);
                //操作日志
                SummaryLog sl = new SummaryLog();
                sl.Add(new SummaryLogInfo(("修改品牌；新品牌名称：" + (str+(",旧品牌名称：" + drv["Name"].ToString()))), DateTime.Now, Program.CurrMaster, ((int)SummaryLogInfo.CZ_Categorys.Edit)));
                this.BindList("select id,[Name] from brand order by [Name]", "Name", "id");
            }
        }

        /// <summary>
        /// 删除维修品牌
        /// </summary>
        void button2_Click(object sender, EventArgs e)
        {
            if (!ConsoleApplication1.Program.HasAuthority("p1_2_3"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            if (this.listBox1.SelectedItem == null)
                return;
            if (MessageBox.Show("此操作将不可恢复，是否继续？", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                return;
            DataRowView drv = this.listBox1.SelectedItem as DataRowView;
            long id = long.Parse(drv["id"].ToString());

            Brand b = new Brand();
            // A brand that DataExists reports as in use is kept. If Del returns false, the method
            // also stops before anything is logged.
            if (b.DataExists(id))
            {
                MessageBox.Show("此品牌已使用，不能删除！");
                return;
            }
            if (!b.Del(id))
            {
                MessageBox.Show("删除失败！");
                return;
            }
            //操作日志
            SummaryLog sl = new SummaryLog();
            // drv still holds the deleted row's name, because the list is rebound only after this
            // line.
            sl.Add(new SummaryLogInfo("删除品牌；品牌名称：" + drv["Name"].ToString(), DateTime.Now, Program.CurrMaster, ((int)SummaryLogInfo.CZ_Categorys.Delete)));
            //刷新
            this.BindList("select id,[Name] from Brand order by [Name]", "Name", "id");
            MessageBox.Show("删除成功", "");
        }

        /// <summary>
        /// The click handlers are attached here, so the buttons do nothing before Load. The first
        /// bind uses an unordered select *, while later rebinds sort by Name.
        /// </summary>
        void GH_Brand_Load(object sender, EventArgs e)
        {
            this.toolStripButton_Delete.Click += new EventHandler(button2_Click);
            this.toolStripButton_Edit.Click += new EventHandler(button3_Click);
            this.toolStripButton_Add.Click += new EventHandler(toolStripButton_Add_Click);

            this.BindList("select * from Brand", "Name", "id");
        }
    }
}
