/*
 * Maintains goods data: a category tree on the left, built from one GoodsClass list, and a grid on
 * the right listing the goods whose class is the selected node or any node below it. Every change
 * of tree selection raises AfterSelect, which calls Bind, so the SelectedNode assignment at the
 * end of BindTree is what refills the grid after a category is added, renamed or deleted. Each
 * toolbar action first checks an authority key with Program.HasAuthority and then calls the SqlDAL
 * classes. On success it writes a SummaryLog entry and rebuilds the tree or the grid. Goods are
 * added and edited in FormGoodsSet, which reaches Bind through its click event.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AlSkin.AlControl;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 商品资料：左侧商品类别树(增加、修改、删除类别)，右侧该类别(含下级)的商品，
    /// 增加、修改(FormGoodsSet)、删除、货号修改(FormGoodsCode)
    /// </summary>
    public class FormGoods : BaseNormalForm
    {
        private IContainer components = null;
        private AlLuckToolStrip alLuckToolStrip1;
        private ToolStripButton toolStripButton_Add;
        private ToolStripButton toolStripButton_Edit;
        private ToolStripButton toolStripButton_Delete;
        private ToolStripButton toolStripButton_Code;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton_ClassAdd;
        private ToolStripButton toolStripButton_ClassEdit;
        private ToolStripButton toolStripButton_ClassDelete;
        private TreeView treeView1;
        private myDataGrid dataGridView1;
        /// <summary>
        /// Hidden column holding the goods ID, which the edit and delete handlers read from the
        /// current row.
        /// </summary>
        private DataGridViewTextBoxColumn Column_id;
        private DataGridViewTextBoxColumn Column_Code;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Brand;
        private DataGridViewTextBoxColumn Column_Class;
        private DataGridViewTextBoxColumn Column_Unit;
        private DataGridViewTextBoxColumn Column_Capacity;
        private DataGridViewTextBoxColumn Column_Price;
        private DataGridViewTextBoxColumn Column_PurPrice;
        private DataGridViewTextBoxColumn Column_Number;
        private DataGridViewTextBoxColumn Column_Remark;

        /// <summary>
        /// 唯一的调用者(Main)传 true：作为主窗口中的页面打开
        /// </summary>
        public FormGoods(bool page)
        {
            InitializeComponent();
        }

        #region 商品类别

        /// <summary>
        /// 重建类别树并选中 id 所在的节点(找不到时选根节点“全部类别”)
        /// </summary>
        private void BindTree(int id)
        {
            // Clearing drops the old selection, so the SelectedNode assignment below always lands
            // on a new node and raises AfterSelect.
            treeView1.Nodes.Clear();
            TreeNode root = new TreeNode("全部类别");
            // Tag 0 on the root matches the ParentID of top-level rows in AddNodes, and it is the
            // id that BindTree(0) looks for on load.
            root.Tag = 0;
            treeView1.Nodes.Add(root);
            // One GetList call supplies every row that AddNodes then splits into levels in memory.
            AddNodes(root, new GoodsClass().GetList(""));
            treeView1.ExpandAll();
            // When id is not in the rebuilt tree, FindNode returns null and the root is selected,
            // which lists all goods.
            TreeNode node = FindNode(root, id);
            treeView1.SelectedNode = node == null ? root : node;
        }

        /// <summary>
        /// Recursively attaches every row whose ParentID equals the parent's Tag, then that row's
        /// own children; rows (ID 1, ParentID 0) and (ID 5, ParentID 1) give root → 1 → 5.
        /// </summary>
        private void AddNodes(TreeNode parent, DataTable table)
        {
            foreach (DataRow row in table.Select("ParentID=" + parent.Tag))
            {
                TreeNode node = new TreeNode(row["ClassName"].ToString());
                // Tag holds a boxed int because FindNode, Class_Add and the edit and delete
                // handlers unbox it with (int), which would throw on any other type.
                node.Tag = int.Parse(row["ID"].ToString());
                parent.Nodes.Add(node);
                AddNodes(node, table);
            }
        }

        /// <summary>
        /// Depth-first search below node that returns the first node whose Tag equals id, or null.
        /// </summary>
        private TreeNode FindNode(TreeNode node, int id)
        {
            if ((int)node.Tag == id)
                return node;
            foreach (TreeNode child in node.Nodes)
            {
                TreeNode found = FindNode(child, id);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// 节点及其全部下级的类别ID，逗号分隔
        /// </summary>
        private string ChildIDs(TreeNode node)
        {
            // Pre-order walk: for node 1 with children 5 and 6 the result is "1,5,6".
            string ids = node.Tag.ToString();
            foreach (TreeNode child in node.Nodes)
            {
                ids += "," + ChildIDs(child);
            }
            return ids;
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Runs on every selection change, including the one BindTree makes, so the grid always
            // follows the tree.
            Bind();
        }

        private void toolStripButton_ClassAdd_Click(object sender, EventArgs e)
        {
            if (!Program.HasAuthority("p2_2_1"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            InputBox inputBox = new InputBox();
            inputBox.Text = "请输入类别名称";
            // Class_Add receives the typed text and a flag; when the flag is false it does
            // nothing.
            inputBox.click += new InputBoxHandler(Class_Add);
            inputBox.ShowDialog();
        }

        /// <summary>
        /// 在选中的类别下增加类别；ParentIDstr 记录从根起的上级ID
        /// </summary>
        void Class_Add(string str, bool boo)
        {
            if (!boo)
                return;
            // After BindTree the tree always has a selection, so parent is at least the root and a
            // new top-level category gets ParentID 0.
            TreeNode parent = treeView1.SelectedNode;
            string parentstr = "";
            // Walks up to the root and prepends each Tag, so selecting node 5 under node 1 gives
            // "0,1,5".
            for (TreeNode node = parent; node != null; node = node.Parent)
            {
                parentstr = node.Tag + (parentstr == "" ? "" : "," + parentstr);
            }
            // A result of 1 is reported as a duplicate name and -1 as a failure; any other value
            // counts as success.
            int result = new GoodsClass().Add(new GoodsClassInfo(str, (int)parent.Tag, parentstr));
            if (result == 1)
            {
                MessageBox.Show("此类别已存在");
                return;
            }
            if (result == -1)
            {
                MessageBox.Show("添加失败！");
                return;
            }
            new SummaryLog().Add(new SummaryLogInfo("添加商品类别；类别名称：" + str, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Add));
            // Reselects the parent rather than the new category, so the grid keeps showing the
            // parent's goods.
            BindTree((int)parent.Tag);
        }

        private void toolStripButton_ClassEdit_Click(object sender, EventArgs e)
        {
            if (!Program.HasAuthority("p2_2_2"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            // The root has no Parent and is not a stored category, so it cannot be renamed.
            if (treeView1.SelectedNode == null || treeView1.SelectedNode.Parent == null)
                return;
            InputBox inputBox = new InputBox(treeView1.SelectedNode.Text);
            inputBox.Text = "请输入类别名称";
            inputBox.click += new InputBoxHandler(Class_Edit);
            inputBox.ShowDialog();
        }

        void Class_Edit(string str, bool boo)
        {
            if (!boo)
                return;
            TreeNode node = treeView1.SelectedNode;
            GoodsClassInfo model = new GoodsClassInfo(str, 0, "");
            model.ID = (int)node.Tag;
            // Any nonzero result from Update is reported as a duplicate name.
            if (new GoodsClass().Update(model) != 0)
            {
                MessageBox.Show("此类别已存在");
                return;
            }
            // node.Text still holds the old name because the tree is rebuilt only on the next
            // line.
            new SummaryLog().Add(new SummaryLogInfo("修改商品类别；新类别名称：" + str + ",旧类别名称：" + node.Text, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Edit));
            BindTree(model.ID);
        }

        private void toolStripButton_ClassDelete_Click(object sender, EventArgs e)
        {
            if (!Program.HasAuthority("p2_2_3"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            TreeNode node = treeView1.SelectedNode;
            // The root has no Parent and cannot be deleted.
            if (node == null || node.Parent == null)
                return;
            if (MessageBox.Show("此操作将同时删除其下级类别，不可恢复，是否继续？", "", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            // 类别(含下级)下有商品时返回 -1
            int result = new GoodsClass().Delete((int)node.Tag, ChildIDs(node));
            if (result == -1)
            {
                MessageBox.Show("此类别下已有商品，不能删除！");
                return;
            }
            // Only 1 counts as success; every value other than -1 and 1 shows the generic failure.
            if (result != 1)
            {
                MessageBox.Show("删除失败！");
                return;
            }
            new SummaryLog().Add(new SummaryLogInfo("删除商品类别；类别名称：" + node.Text, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Delete));
            // The parent's Tag is read before BindTree clears the tree, so the deleted category's
            // parent ends up selected.
            BindTree((int)node.Parent.Tag);
            MessageBox.Show("删除成功", "");
        }

        #endregion

        #region 商品

        /// <summary>
        /// Refills the grid from the selected node: the root, or no selection at all, applies no
        /// filter; any other node filters on the node and all nodes below it, e.g. " Goods.ClassID
        /// in (1,5,6)".
        /// </summary>
        private void Bind()
        {
            dataGridView1.Rows.Clear();
            TreeNode node = treeView1.SelectedNode;
            string where = node == null || node.Parent == null ? "" : " Goods.ClassID in (" + ChildIDs(node) + ")";
            foreach (DataRow row in new Goods().GetGoodsList(where).Rows)
            {
                // When Discount is true, PurPrice is a discount rate shown as 8.5 → "8.5折" or 8 →
                // "8折"; otherwise it is money, so 12.5 → "￥12.50".
                decimal purprice = decimal.Parse(row["PurPrice"].ToString());
                // Values must follow the grid's column order, with the hidden ID first.
                dataGridView1.Rows.Add(row["ID"], row["Code"], row["Name"], row["BrandName"], row["ClassName"], row["Unit"], row["Capacity"],
                    decimal.Parse(row["Price"].ToString()).ToString("￥0.00"),
                    bool.Parse(row["Discount"].ToString()) ? purprice.ToString("0.##") + "折" : purprice.ToString("￥0.00"),
                    row["Number"], row["Remark"]);
            }
        }

        private void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            if (!Program.HasAuthority("p2_2_1"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            FormGoodsSet frm = new FormGoodsSet();
            // Bind is subscribed to the dialog's click event, so the grid is refilled whenever the
            // dialog raises it.
            frm.click += new GoodsHandler(Bind);
            frm.ShowDialog();
        }

        private void toolStripButton_Edit_Click(object sender, EventArgs e)
        {
            if (!Program.HasAuthority("p2_2_2"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            if (dataGridView1.CurrentRow == null)
                return;
            // Grid cells hold formatted text such as "￥12.50", so the full record is reloaded by
            // the hidden ID before editing.
            GoodsInfo goods = new Goods().GetGoodsItem(" Goods.ID=" + dataGridView1.CurrentRow.Cells["Column_id"].Value);
            FormGoodsSet frm = new FormGoodsSet(goods);
            frm.click += new GoodsHandler(Bind);
            frm.ShowDialog();
        }

        private void toolStripButton_Delete_Click(object sender, EventArgs e)
        {
            if (!Program.HasAuthority("p2_2_3"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            if (dataGridView1.CurrentRow == null)
                return;
            if (MessageBox.Show("此操作将不可恢复，是否继续？", "", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            // The ID and code are read before deleting because Bind clears the rows afterwards.
            long id = long.Parse(dataGridView1.CurrentRow.Cells["Column_id"].Value.ToString());
            string code = dataGridView1.CurrentRow.Cells["Column_Code"].Value.ToString();
            Goods bll = new Goods();
            // 进货、销售、其它出入库单据里用到的商品不能删除
            if (bll.DelExists(id))
            {
                MessageBox.Show("此商品已使用，不能删除！");
                return;
            }
            // Del returning false shows a failure and writes no log.
            if (!bll.Del(id))
            {
                MessageBox.Show("删除失败！");
                return;
            }
            new SummaryLog().Add(new SummaryLogInfo("删除商品；商品编号：" + code, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Delete));
            Bind();
            MessageBox.Show("删除成功", "");
        }

        private void toolStripButton_Code_Click(object sender, EventArgs e)
        {
            if (!Program.HasAuthority("p2_2_4"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            if (dataGridView1.CurrentRow == null)
                return;
            // ShowDialog blocks until the code dialog closes; Bind then runs whether or not the
            // code changed.
            new FormGoodsCode(dataGridView1.CurrentRow.Cells["Column_Code"].Value.ToString()).ShowDialog();
            Bind();
        }

        #endregion

        private void FormGoods_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.alLuckToolStrip1.BackColor = Program.BackColor;
            // Builds the tree with the root (Tag 0) selected, and its AfterSelect loads all goods.
            BindTree(0);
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
            this.alLuckToolStrip1 = new AlLuckToolStrip();
            this.toolStripButton_Add = new ToolStripButton();
            this.toolStripButton_Edit = new ToolStripButton();
            this.toolStripButton_Delete = new ToolStripButton();
            this.toolStripButton_Code = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButton_ClassAdd = new ToolStripButton();
            this.toolStripButton_ClassEdit = new ToolStripButton();
            this.toolStripButton_ClassDelete = new ToolStripButton();
            this.treeView1 = new TreeView();
            this.dataGridView1 = new myDataGrid();
            this.Column_id = new DataGridViewTextBoxColumn();
            this.Column_Code = new DataGridViewTextBoxColumn();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_Brand = new DataGridViewTextBoxColumn();
            this.Column_Class = new DataGridViewTextBoxColumn();
            this.Column_Unit = new DataGridViewTextBoxColumn();
            this.Column_Capacity = new DataGridViewTextBoxColumn();
            this.Column_Price = new DataGridViewTextBoxColumn();
            this.Column_PurPrice = new DataGridViewTextBoxColumn();
            this.Column_Number = new DataGridViewTextBoxColumn();
            this.Column_Remark = new DataGridViewTextBoxColumn();
            this.alLuckToolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // alLuckToolStrip1
            // 
            this.alLuckToolStrip1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.alLuckToolStrip1.AutoSize = false;
            this.alLuckToolStrip1.BackColor = Color.Transparent;
            this.alLuckToolStrip1.BorderColor = Color.FromArgb(190, 208, 153);
            this.alLuckToolStrip1.Dock = DockStyle.None;
            this.alLuckToolStrip1.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.alLuckToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.alLuckToolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton_Add,
                this.toolStripButton_Edit,
                this.toolStripButton_Delete,
                this.toolStripButton_Code,
                this.toolStripSeparator1,
                this.toolStripButton_ClassAdd,
                this.toolStripButton_ClassEdit,
                this.toolStripButton_ClassDelete});
            this.alLuckToolStrip1.Location = new Point(0, 0);
            this.alLuckToolStrip1.Name = "alLuckToolStrip1";
            this.alLuckToolStrip1.OverColor = Color.FromArgb(190, 208, 153);
            this.alLuckToolStrip1.OverShadeColor = Color.FromArgb(105, 152, 36);
            this.alLuckToolStrip1.Size = new Size(716, 34);
            this.alLuckToolStrip1.TabIndex = 0;
            // 
            // toolStripButton_Add
            // 
            this.toolStripButton_Add.Name = "toolStripButton_Add";
            this.toolStripButton_Add.Text = "增加";
            this.toolStripButton_Add.Click += new EventHandler(this.toolStripButton_Add_Click);
            // 
            // toolStripButton_Edit
            // 
            this.toolStripButton_Edit.Name = "toolStripButton_Edit";
            this.toolStripButton_Edit.Text = "修改";
            this.toolStripButton_Edit.Click += new EventHandler(this.toolStripButton_Edit_Click);
            // 
            // toolStripButton_Delete
            // 
            this.toolStripButton_Delete.Name = "toolStripButton_Delete";
            this.toolStripButton_Delete.Text = "删除";
            this.toolStripButton_Delete.Click += new EventHandler(this.toolStripButton_Delete_Click);
            // 
            // toolStripButton_Code
            // 
            this.toolStripButton_Code.Name = "toolStripButton_Code";
            this.toolStripButton_Code.Text = "货号修改";
            this.toolStripButton_Code.Click += new EventHandler(this.toolStripButton_Code_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripButton_ClassAdd
            // 
            this.toolStripButton_ClassAdd.Name = "toolStripButton_ClassAdd";
            this.toolStripButton_ClassAdd.Text = "增加类别";
            this.toolStripButton_ClassAdd.Click += new EventHandler(this.toolStripButton_ClassAdd_Click);
            // 
            // toolStripButton_ClassEdit
            // 
            this.toolStripButton_ClassEdit.Name = "toolStripButton_ClassEdit";
            this.toolStripButton_ClassEdit.Text = "修改类别";
            this.toolStripButton_ClassEdit.Click += new EventHandler(this.toolStripButton_ClassEdit_Click);
            // 
            // toolStripButton_ClassDelete
            // 
            this.toolStripButton_ClassDelete.Name = "toolStripButton_ClassDelete";
            this.toolStripButton_ClassDelete.Text = "删除类别";
            this.toolStripButton_ClassDelete.Click += new EventHandler(this.toolStripButton_ClassDelete_Click);
            // 
            // treeView1
            // 
            this.treeView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new Point(0, 36);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(160, 364);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.Column_id,
                this.Column_Code,
                this.Column_Name,
                this.Column_Brand,
                this.Column_Class,
                this.Column_Unit,
                this.Column_Capacity,
                this.Column_Price,
                this.Column_PurPrice,
                this.Column_Number,
                this.Column_Remark});
            this.dataGridView1.Location = new Point(162, 36);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new Size(554, 364);
            this.dataGridView1.TabIndex = 2;
            // 
            // Column_id
            // 
            this.Column_id.HeaderText = "id";
            this.Column_id.Name = "Column_id";
            this.Column_id.Visible = false;
            // 
            // Column_Code
            // 
            this.Column_Code.HeaderText = "商品编号";
            this.Column_Code.Name = "Column_Code";
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "商品名称";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.Width = 120;
            // 
            // Column_Brand
            // 
            this.Column_Brand.HeaderText = "品  牌";
            this.Column_Brand.Name = "Column_Brand";
            this.Column_Brand.Width = 80;
            // 
            // Column_Class
            // 
            this.Column_Class.HeaderText = "商品类别";
            this.Column_Class.Name = "Column_Class";
            this.Column_Class.Width = 80;
            // 
            // Column_Unit
            // 
            this.Column_Unit.HeaderText = "单位";
            this.Column_Unit.Name = "Column_Unit";
            this.Column_Unit.Width = 50;
            // 
            // Column_Capacity
            // 
            this.Column_Capacity.HeaderText = "规格";
            this.Column_Capacity.Name = "Column_Capacity";
            this.Column_Capacity.Width = 70;
            // 
            // Column_Price
            // 
            this.Column_Price.HeaderText = "销售价格";
            this.Column_Price.Name = "Column_Price";
            this.Column_Price.Width = 80;
            // 
            // Column_PurPrice
            // 
            this.Column_PurPrice.HeaderText = "进货价格";
            this.Column_PurPrice.Name = "Column_PurPrice";
            this.Column_PurPrice.Width = 80;
            // 
            // Column_Number
            // 
            this.Column_Number.HeaderText = "库存数量";
            this.Column_Number.Name = "Column_Number";
            this.Column_Number.Width = 70;
            // 
            // Column_Remark
            // 
            this.Column_Remark.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Remark.HeaderText = "备注";
            this.Column_Remark.Name = "Column_Remark";
            // 
            // FormGoods
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(717, 400);
            this.Controls.Add(this.alLuckToolStrip1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.dataGridView1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGoods";
            this.ShowInTaskbar = false;
            this.Text = "商品资料";
            this.Load += new EventHandler(this.FormGoods_Load);
            this.alLuckToolStrip1.ResumeLayout(false);
            this.alLuckToolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
