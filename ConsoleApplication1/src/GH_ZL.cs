/*
 * Base list page: subclasses inherit a toolbar with add, edit and delete buttons above a list box,
 * attach their own handlers through the protected fields, and fill the list by calling BindList.
 */
using System.Windows.Forms;
using AlSkin.AlControl;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 资料列表页的基类：工具栏(增加、修改、删除)和列表
    /// </summary>
    public class GH_ZL : BaseNormalForm
    {
        protected ListBox listBox1;
        protected AlLuckToolStrip alLuckToolStrip1;
        protected ToolStripButton toolStripButton_Add;
        protected ToolStripButton toolStripButton_Edit;
        protected ToolStripButton toolStripButton_Delete;

        public GH_ZL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按 sql 查询并绑定列表
        /// </summary>
        protected void BindList(string sql, string display, string value)
        {
            // The query result becomes the data source; display names the column shown to the user
            // and value the column read back through SelectedValue.
            listBox1.DataSource = SQLTJ.SqlSelect(sql);
            listBox1.DisplayMember = display;
            listBox1.ValueMember = value;
        }

        private void InitializeComponent()
        {
            this.listBox1 = new ListBox();
            this.alLuckToolStrip1 = new AlLuckToolStrip();
            this.toolStripButton_Add = new ToolStripButton();
            this.toolStripButton_Edit = new ToolStripButton();
            this.toolStripButton_Delete = new ToolStripButton();
            this.alLuckToolStrip1.SuspendLayout();
            this.SuspendLayout();
            this.alLuckToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.alLuckToolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton_Add, this.toolStripButton_Edit, this.toolStripButton_Delete });
            this.alLuckToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.alLuckToolStrip1.Size = new System.Drawing.Size(362, 30);
            this.toolStripButton_Add.Text = "增加";
            this.toolStripButton_Edit.Text = "修改";
            this.toolStripButton_Delete.Text = "删除";
            this.listBox1.Location = new System.Drawing.Point(0, 32);
            this.listBox1.Size = new System.Drawing.Size(362, 368);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.alLuckToolStrip1);
            this.alLuckToolStrip1.ResumeLayout(false);
            this.alLuckToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
