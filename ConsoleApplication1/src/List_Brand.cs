/*
 * Runs a dialog for managing brands: the list box is filled through Brand.BindList, and the
 * designer wires the Add, Edit and Delete toolbar buttons to the add, button3 and button2
 * handlers. Each handler first checks its own permission code. Add and Edit open a modal InputBox
 * whose callback receives the typed text and a confirm flag. Every successful change writes a
 * SummaryLog entry and rebinds the list. Closing the form raises dbclick so subscribers can react.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AlSkin.AlForm;
using SqlDAL;


namespace ConsoleApplication1
{
    public partial class List_Brand : AlBaseForm
    {
        public List_Brand()
        {
            InitializeComponent();
        }

        private void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            if (!Program.HasAuthority("p1_2_1"))
            {

                MessageBox.Show("权限不足！");
                return;
            }
            InputBox inputBox = new InputBox();
            inputBox.Text = "请输入品牌名称";
            inputBox.click += new InputBoxHandler(Brand_Add);
            inputBox.ShowDialog();
        }

        /// <summary>
        /// Acts only when the flag is true; a name for which Exists returns true is refused with a
        /// message and nothing is written.
        /// </summary>
        void Brand_Add(string str, bool boo)
        {
          

            if (boo)
            {
                if (new Brand().Exists(str))
                {
                    MessageBox.Show("此品牌已存在");
                    return;
                }
                new Brand().Add(new BrandInfo(str));
                new SummaryLog().Add(new SummaryLogInfo("添加品牌；品牌名称：" + str, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Add));
                new Brand().BindList(listBox1,"");
            }
        }

       

        /// <summary>
        /// List items are DataRowView rows from BindList, so the "Name" and "id" columns are read
        /// from the selected row; with no selection it returns silently.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (!Program.HasAuthority("p1_2_2"))
            {

                MessageBox.Show("权限不足！");
                return;
            }
            if (listBox1.SelectedItem == null)
            {
                return;
            }
            DataRowView drv = listBox1.SelectedItem as DataRowView;
            
            InputBox inputBox = new InputBox(drv["Name"].ToString());
            inputBox.Text = "请输入品牌名称";

            // Holds the id and current name of the brand being edited, so Brand_Edit can update the
            // right row when the input box reports back.
            currbrand = new BrandInfo(drv["Name"].ToString());
            currbrand.ID = long.Parse(drv["id"].ToString());
            inputBox.click += new InputBoxHandler(Brand_Edit);
            inputBox.ShowDialog();
        }
        BrandInfo currbrand = null;

        /// <summary>
        /// Relies on currbrand, set by button3_Click just before the dialog opened, to know which
        /// row to update.
        /// </summary>
        void Brand_Edit(string str, bool boo)
        {
            if (boo)
            {
                if (new Brand().Exists(str))
                {
                    MessageBox.Show("此品牌已存在");
                    return;
                }
                currbrand.Name = str;
                // The old name for the log is read from the still-selected row, which works only
                // because it happens before BindList rebinds the list.
                DataRowView drv = listBox1.SelectedItem as DataRowView;
                new Brand().Update(currbrand);
                new SummaryLog().Add(new SummaryLogInfo("修改品牌；新品牌名称："+str+",旧品牌名称："+drv["Name"].ToString(), DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Edit));
                new Brand().BindList(listBox1,"");
            }
        }

        /// <summary>
        /// Deletion needs permission, a selection and a Yes answer; brands for which DataExists
        /// returns true are refused, and a false from Del stops before logging.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (!Program.HasAuthority("p1_2_3"))
            {

                MessageBox.Show("权限不足！");
                return;
            }
            if (listBox1.SelectedItem == null)
            {
                return;
            }
            if (MessageBox.Show("此操作将不可恢复，是否继续？", "", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            DataRowView drv = listBox1.SelectedItem as DataRowView;
            long id = long.Parse(drv["id"].ToString());
            if (new Brand().DataExists(id))
            {
                MessageBox.Show("此品牌已使用，不能删除！");
                return;
            }

            if (!new Brand().Del(id))
            {
                MessageBox.Show("删除失败！");
                return;
            }
            // The name still comes from the row captured before rebinding, since the deleted row
            // is gone afterwards.
            new SummaryLog().Add(new SummaryLogInfo("删除品牌；品牌名称："+drv["Name"].ToString(), DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Delete));
            new Brand().BindList(listBox1,"");
            MessageBox.Show("删除成功", "");
        }

        private void List_Brand_Load(object sender, EventArgs e)
        {
            Icon = Program.LogoIco;
            // Replaces the background colour set in InitializeComponent.
            this.BackColor = System.Drawing.Color.CornflowerBlue;
            new Brand().BindList(listBox1,"");
        }

        private void List_Brand_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the list below the toolbar with a 2-pixel gap: with a 32-pixel toolbar, Top
            // becomes 34 and Height becomes Height minus 34.
            listBox1.Height = Height - alLuckToolStrip1.Height - 2;
            listBox1.Top = alLuckToolStrip1.Height + 2;
        }

        public event BrandHandler dbclick = null;


        /// <summary>
        /// Raised with null on every close, whether from the close button or the window frame.
        /// </summary>
        private void List_Brand_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (dbclick != null)
            {
                dbclick(null);
            }
        }

        private void alButton1_Click(object sender, EventArgs e)
        {
            Close();
        }

    }

}
