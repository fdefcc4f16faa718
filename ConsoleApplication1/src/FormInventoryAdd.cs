/*
 * Saves a stock count. Each grid row becomes an InventoryInfo carrying the goods id, code and
 * name, the current operator, and the counted quantity. All of them go to the database in one
 * Inventory.Adds call. Only when that call succeeds is a log entry written, and it holds the
 * grid's total.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 盘点录入：录入的数量累加到该商品已有的盘点数量上
    /// </summary>
    public class FormInventoryAdd : FormGoodsEntryBase
    {
        public FormInventoryAdd()
        {
            InitializeComponent();
        }

        private void FormInventoryAdd_Load(object sender, EventArgs e)
        {
            label_Title.Text = SystemArguments.Company + "商品盘点单";
        }

        /// <summary>
        /// 保存盘点
        /// </summary>
        protected override bool Save()
        {
            List<InventoryInfo> list = new List<InventoryInfo>();
            // Cells are read by column name. The id and quantity are parsed from text, so an empty
            // cell throws before the save starts.
            foreach (DataGridViewRow row in dataGridView1.Rows)
                list.Add(new InventoryInfo(int.Parse(row.Cells["id"].Value.ToString()), row.Cells["Column_Code"].Value.ToString(), row.Cells["Column_Name"].Value.ToString(),
                    Program.CurrMaster.ID, Program.CurrMaster.Name, int.Parse(row.Cells["Column_Number"].Value.ToString())));
            if (!new Inventory().Adds(list))
                return false;
            // The log records only the combined total, not the individual goods.
            new SummaryLog().Add(new SummaryLogInfo("盘点录入；合计数量：" + TotalNumber, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Add));
            return true;
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label_Title.Text = "商品盘点单";
            this.toolStripButton_Keep.Text = "保存盘点";
            this.Column_Number.HeaderText = "盘点数量";
            // 
            // FormInventoryAdd
            // 
            this.Name = "FormInventoryAdd";
            this.Text = "盘点录入";
            this.Load += new EventHandler(this.FormInventoryAdd_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
