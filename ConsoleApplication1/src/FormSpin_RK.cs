/*
 * Drives the purchase-in and purchase-return form: the user builds a goods list in the grid, then
 * saves it as one document. Goods come from the picker dialog (DataRow_Add) or from a code typed
 * in the bottom box (textBox1_KeyPress). Each add or edit updates the TotalNumber and TotalMoney
 * fields and the two total labels, and any change to the money label copies the total into the pay
 * box. Saving (button3_Click) turns the grid rows, the header fields and the attached talon list
 * into one call to GoodsDeposit.Adds, then resets for a new document. Built with an existing code,
 * the form loads that document read-only through Load_Code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;

using SqlDAL;
using AlSkin;

namespace ConsoleApplication1
{
    /// <summary>
    /// 采购更新
    /// </summary>
    public partial class FormSpin_RK : BaseNormalForm
    {
        /// <summary>
        /// Line items built from the grid at save time; rebuilt on each save and cleared after a
        /// successful one.
        /// </summary>
        List<GoodsDepositInfo> GoodsDes = new List<GoodsDepositInfo>();
        /// <summary>
        /// Header of the document being saved; after a save only its Code is updated, to the newly
        /// generated number.
        /// </summary>
        DepositInfo depositlog = new DepositInfo();
        /// <summary>
        /// Talons attached through the extra-document dialog; replaced wholesale by the Talon
        /// callback and cleared after a successful save.
        /// </summary>
        List<TalonInfo> listtalon = new List<TalonInfo>();
        /// <summary>
        /// 采购进退 0采购进货 1采购退货
        /// </summary>
        public int _type = 0;
        /// <summary>
        /// Running total of the Column_Money values; every change is followed by an update of
        /// label_TotalMon, which in turn resets the pay box.
        /// </summary>
        decimal TotalMoney = 0;
        /// <summary>
        /// Running total of quantities across all rows, shown in label_TotalNum.
        /// </summary>
        int TotalNumber = 0;
        /// <summary>
        /// Code of an existing document to view; left empty for a new document, and the empty value
        /// decides between new-entry and view mode in Load_Code and toolStripButton_Extra_Click.
        /// </summary>
        string _code = "";//如果传进这里就是显示相对应的
        /// <summary>
        /// 0采购进货 1采购退货
        /// </summary>
        public FormSpin_RK()
        {
            // Leaves _type at 0, so the form opens as a purchase-in document.
            InitializeComponent();
        }
        /// <summary>
        /// 0采购进货 1采购退货
        /// </summary>
        /// <param name="type"></param>
        public FormSpin_RK(int type)
        {
            InitializeComponent();
            // Must be set before the form loads, because FormSpin_RK_Load picks the code prefix
            // and the title from _type.
            _type = type;
        }
        /// <summary>
        /// 查看
        /// </summary>
        /// <param name="code"></param>
        public FormSpin_RK(string code)
        {
            InitializeComponent();
            _code = code;
            // Codes that start with "R" are purchase-in documents and any other first letter is
            // treated as a return; the code must have at least one character or Substring throws.
            if (code.Substring(0, 1) == "R")
                _type = 0;
            else
                _type = 1;
        }
        /// <summary>
        /// 选择商品按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // The picker reports the chosen goods back through celldbclick, which calls
            // DataRow_Add while the dialog is still open.
            FormGoods_Order frmGoodsOrder = new FormGoods_Order();
            frmGoodsOrder.celldbclick += this.DataRow_Add;
            frmGoodsOrder.ShowDialog();
        }
        /// <summary>
        /// 选择商品增加数据
        /// </summary>
        /// <param name="IDs"></param>
        private void DataRow_Add(string IDs, string type)
        {
            // An empty selection changes nothing, not even the total labels.
            if (IDs == "")
                return;
            // Collects the codes refused for lack of stock as a comma-separated list, reported in
            // one message at the end.
            string no_add = "";//不能添加的编码
            bool found = false;
            // Row count is taken once before the loop, so rows added for earlier goods in this
            // batch are not searched again.
            int maxcount = dataGridView1.Rows.Count;
            if (type == "Goods")
            {
                // IDs is placed as-is inside an SQL IN list, so it must be comma-separated numeric
                // IDs.
                DataTable dt = new Goods().GetGoodsList(" Goods.ID in (" + IDs + ")");
                DataGridViewRow dgvr;
                foreach (DataRow dr in dt.Rows)
                {
                    found = false;
                    // With Discount set, the purchase price is Price times PurPrice over ten; e.g.
                    // Price 20 and PurPrice 8 give 16. Otherwise PurPrice is used unchanged.
                    decimal pur_price = bool.Parse(dr["Discount"].ToString()) ? decimal.Parse(dr["Price"].ToString()) * decimal.Parse(dr["PurPrice"].ToString()) / 10 : decimal.Parse(dr["PurPrice"].ToString());
                    // A return cannot take goods whose stock is below 1, unless
                    // SystemArguments.Number_Neg allows negative stock.
                    if (int.Parse(dr["Number"].ToString()) < 1 && !SystemArguments.Number_Neg && _type == 1)
                    {
                        if (no_add == "")
                            no_add = dr["Code"].ToString();
                        else
                            no_add = no_add + "," + dr["Code"].ToString();
                    }
                    else
                    {
                        // Looks for an existing row with the same goods ID; a match adds one to
                        // its quantity instead of a second row.
                        for (int i = 0; i < maxcount; i++)
                        {
                            dgvr = dataGridView1.Rows[i];
                            if (dgvr.Cells["id"].FormattedValue.ToString() == dr["ID"].ToString())
                            {
                                // For a return, a goods item already in the grid cannot exceed its
                                // stock; with stock 3 and quantity 3 in the grid, the extra unit
                                // is refused.
                                if (int.Parse(dr["Number"].ToString()) <= int.Parse(dgvr.Cells["Column_Number"].Value.ToString()) && !SystemArguments.Number_Neg && _type == 1)
                                {
                                    if (no_add == "")
                                        no_add = dr["Code"].ToString();
                                    else
                                        no_add = no_add + "," + dr["Code"].ToString();
                                    // Undoes the increment at the end of the else branch in
                                    // advance, so a refused unit leaves both totals unchanged.
                                    TotalNumber--;
                                    TotalMoney -= pur_price;
                                }
                                else
                                {
                                    dgvr.Cells["Column_Number"].Value = int.Parse(dgvr.Cells["Column_Number"].Value.ToString()) + 1;
                                    // Money cells hold text with a leading currency sign;
                                    // Substring(1) removes it before parsing, e.g. "￥16.00"
                                    // becomes 16.00 and then 32.00 after one more unit.
                                    dgvr.Cells["Column_Money"].Value = (decimal.Parse(dgvr.Cells["Column_Money"].Value.ToString().Substring(1)) + pur_price).ToString("￥0.00");
                                }
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            // New row in column order: hidden id, code, name, brand, class, sale
                            // price, purchase price, quantity 1, money equal to one purchase
                            // price.
                            dataGridView1.Rows.Add(new object[] { dr["ID"], dr["Code"], dr["Name"], dr["BrandName"], dr["ClassName"], "￥" + dr["Price"], pur_price.ToString("￥0.00"), 1, pur_price.ToString("￥0.00") });
                        }
                        TotalNumber++;
                        TotalMoney += pur_price;
                    }
                }
            }
            // Only refused codes are reported; accepted goods were already added above.
            if (no_add != "")
            {
                MessageBox.Show("产品：" + no_add + " 的库存不足未能添加。", "");
            }
            // Updating the money label also raises label_TotalMon_TextChanged, which copies the
            // total into the pay box.
            label_TotalNum.Text = "合计数量：" + TotalNumber.ToString();
            label_TotalMon.Text = "合计金额：" + TotalMoney.ToString("￥0.00");
        }
        /// <summary>
        /// 判断
        /// </summary>
        private bool Judge()
        {
            // A save needs a supplier and at least one row; each failure shows its own message and
            // stops the save.
            if (comboBox_Supply.SelectedItem == null)
            {
                MessageBox.Show("请选择供货商！", "");
                return false;
            }
            if (dataGridView1.Rows.Count <= 0)
            {
                MessageBox.Show("还未选择商品！", "");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        bool Bak;
        /// <summary>
        /// Sets Bak to false on any failed check or failed save, and to true once GoodsDeposit.Adds
        /// succeeds.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (!Judge())
            {
                Bak = false;
                return;
            }
            // The loading indicator is shown here and hidden on both the failure and the success
            // path below.
            alLoadingProgress1.Start();
            alLoadingProgress1.Visible = true;
            // The last constructor argument is true only when the pay box equals TotalMoney
            // exactly; the pay box text must parse as a decimal.
            depositlog = new DepositInfo(label_Code.Text, int.Parse(comboBox_Supply.SelectedValue.ToString()), Program.CurrMaster.ID, Program.CurrMaster.Name, dateTimePicker1.Value, TotalNumber, TotalMoney, _type, textBox_Remark.Text, decimal.Parse(myNumberTextBox_Pay.Text), decimal.Parse(myNumberTextBox_Pay.Text) == TotalMoney);
            int number;
            decimal money;
            GoodsDes = new List<GoodsDepositInfo>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Rows with quantity 0 are left out of the saved items.
                number = int.Parse(row.Cells["Column_Number"].Value.ToString());
                if (number != 0)
                {
                    money = decimal.Parse(row.Cells["Column_Money"].Value.ToString().Substring(1));
                    // Unit price is derived from the row money, not read from the price column;
                    // e.g. money 30 for 4 units stores 7.5.
                    GoodsDes.Add(new GoodsDepositInfo(depositlog.Code, long.Parse(row.Cells["id"].Value.ToString()), money / number, number, money));
                }
            }

            // Header, items and talons go to the data layer in one call; on failure the grid is
            // kept so the user can retry.
            if (!new GoodsDeposit().Adds(depositlog, GoodsDes, listtalon))
            {
                alLoadingProgress1.Visible = false;
                alLoadingProgress1.Stop();
                MessageBox.Show("保存失败");
                Bak = false;
                return;
            }
            Bak = true;
            // The summary log entry differs only in its wording between purchase-in and return.
            if (_type == 0)
            {
                new SummaryLog().Add(new SummaryLogInfo("商品进货；订单号码：" + depositlog.Code, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Add));
            }
            else if (_type == 1)
            {
                new SummaryLog().Add(new SummaryLogInfo("采购退货；订单号码：" + depositlog.Code, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Add));
            }

            alLoadingProgress1.Visible = false;
            alLoadingProgress1.Stop();
            MessageBox.Show("保存成功");

            // Resets every piece of per-document state so the next document starts empty.
            GoodsDes = new List<GoodsDepositInfo>();
            listtalon = new List<TalonInfo>();
            dataGridView1.Rows.Clear();
            if (_type == 0)
            {
                // A fresh code is the type letter followed by the current time to the second, the
                // same scheme FormSpin_RK_Load uses.
                label_Code.Text = "R" + DateTime.Now.ToString("yyyyMMddHHmmss");
            }
            else if (_type == 1)
            {
                label_Code.Text = "B" + DateTime.Now.ToString("yyyyMMddHHmmss");
            }
            depositlog.Code = label_Code.Text;
            // Totals are zeroed before the label changes, so the pay box is reset to 0.00 as well.
            TotalMoney = 0;
            TotalNumber = 0;
            label_TotalNum.Text = "合计数量：0";
            label_TotalMon.Text = "合计金额：￥0.00";
        }
        /// <summary>
        /// 删除选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button6_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
                return;
            // Totals are recomputed from the remaining rows instead of subtracting the removed
            // row, so manual edits stay counted.
            TotalNumber = 0;
            TotalMoney = 0;
            dataGridView1.Rows.Remove(dataGridView1.CurrentRow);
            foreach (DataGridViewRow dr in dataGridView1.Rows)
            {
                // FormattedValue is the displayed text; Substring(1) strips the currency sign
                // before parsing.
                TotalMoney += decimal.Parse(dr.Cells["Column_Money"].FormattedValue.ToString().Substring(1));
                TotalNumber += int.Parse(dr.Cells["Column_Number"].FormattedValue.ToString());
            }
            label_TotalNum.Text = "合计数量：" + TotalNumber.ToString();
            label_TotalMon.Text = "合计金额：" + TotalMoney.ToString("￥0.00");
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button9_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSpin_RK_Load(object sender, EventArgs e)
        {
            // Fills the supplier list before Load_Code runs, because viewing a document selects
            // its supplier by value.
            new Supply().ComboSupply(comboBox_Supply, false);
            alLuckToolStrip1.BackColor = Program.BackColor;
            // Purchase price and money can be edited only when SystemArguments.PurPrice_Mod is set.
            dataGridView1.Columns["Column_PurPrice"].ReadOnly = !SystemArguments.PurPrice_Mod;
            dataGridView1.Columns["Column_Money"].ReadOnly = !SystemArguments.PurPrice_Mod;

            // Maps column names to values for the grid's ColumnInputFilters: 0 for the two money
            // columns, 1 for the quantity column.
            System.Collections.Hashtable validation = new System.Collections.Hashtable();
            validation.Add("Column_PurPrice", 0);
            validation.Add("Column_Money", 0);
            validation.Add("Column_Number", 1);
            dataGridView1.ColumnInputFilters = validation;
            label_Title.Text = SystemArguments.Company + "商品采购单";
            //新订单
            if (_type == 0)
            {
                label_Code.Text = "R" + DateTime.Now.ToString("yyyyMMddHHmmss");
                this.Text = "采购进货";
            }
            else if (_type == 1)
            {
                label_Code.Text = "B" + DateTime.Now.ToString("yyyyMMddHHmmss");
                this.Text = "采购退货";
            }
            // Runs in both modes; it either loads the document in _code or sets the controls up
            // for a new one.
            Load_Code();
        }
        /// <summary>
        /// 加载选择单号
        /// </summary>
        private void Load_Code()
        {
            // Totals restart from zero because they are rebuilt from the loaded items.
            TotalNumber = 0;
            TotalMoney = 0;
            if (_code != "")
            {
                DataTable dtdepost = new GoodsDeposit().GetDepositItem(_code);
                // An unknown code shows a message and returns early, leaving the grid empty and
                // the total labels unchanged.
                if (dtdepost.Rows.Count > 0)
                {
                    label_Code.Text = dtdepost.Rows[0]["Code"].ToString();
                    comboBox_Supply.SelectedValue = dtdepost.Rows[0]["SupplyID"];
                    // A stored document shows no pay field, and its bottom panel with the remark
                    // and code boxes is disabled.
                    label_Pay.Visible = false;
                    myNumberTextBox_Pay.Visible = false;
                    panel_Bottom.Enabled = false;
                    textBox_Remark.Text = dtdepost.Rows[0]["Remark"].ToString();
                }
                else
                {
                    MessageBox.Show("此单据不存在！");
                    return;
                }
                // Quotes in the code are doubled before it is placed in the SQL text.
                DataTable dt = new GoodsDeposit().GetGoodsDepositList(" GoodsDeposit.Code='" + _code.Replace("'", "''") + "'");
                foreach (DataRow dr in dt.Rows)
                {
                    TotalNumber += int.Parse(dr["Number"].ToString());
                    TotalMoney += decimal.Parse(dr["Money"].ToString());
                    // Stored prices and money are prefixed with the currency sign to match rows
                    // added by hand, since other handlers strip the first character.
                    dataGridView1.Rows.Add(new object[] {dr["GoodsID"],
                            dr["GoodsCode"],
                            dr["GoodsName"],
                            dr["BrandName"],
                            dr["ClassName"],
                            "￥" + dr["Price"],
                            "￥" + dr["PurPrice"], dr["Number"],
                            "￥" + dr["Money"]});
                }
                // Viewing disables the header panel, grid editing and the select, delete and save
                // buttons; print, export and extra stay available.
                panel2.Enabled = false;
                dataGridView1.ReadOnly = true;
                toolStripButton_Select.Enabled = false;
                toolStripButton_Del.Enabled = false;
                toolStripButton_Keep.Enabled = false;
            }
            else
            {
                // New-document mode re-enables everything that view mode turns off.
                dataGridView1.Rows.Clear();
                label_Pay.Visible = true;
                myNumberTextBox_Pay.Visible = true;
                panel_Bottom.Enabled = true;
                toolStripButton_Select.Enabled = true;
                toolStripButton_Del.Enabled = true;
                toolStripButton_Keep.Enabled = true;
                panel_Bottom.Enabled = true;
                dataGridView1.ReadOnly = false;
            }
            // The money total is appended without the 0.00 format used elsewhere; the label change
            // still updates the pay box.
            label_TotalNum.Text = "合计数量：" + TotalNumber;
            label_TotalMon.Text = "合计金额：￥" + TotalMoney;
        }
        /// <summary>
        /// 判断库存数量是否足够
        /// </summary>
        private bool visding()
        {
            if (dataGridView1.CurrentCell == null)
                return true;
            DataGridViewCell cell = dataGridView1.CurrentCell;
            // Checks only returns, only when negative stock is not allowed, and only edits to the
            // quantity column, which is second from last.
            if (!SystemArguments.Number_Neg && _type == 1 && cell.ColumnIndex == dataGridView1.ColumnCount - 2)
            {
                DataGridViewRow dgvr = dataGridView1.Rows[cell.RowIndex];
                // Reads the current stock from the database rather than the Number loaded with the
                // goods.
                int number = new SqlDAL.GoodsStock().StockNumber(int.Parse(dgvr.Cells["ID"].FormattedValue.ToString()));
                // EditedFormattedValue is the value just typed; e.g. entering 5 against a stock of
                // 3 shows a message and restores the grid's OldCellValue.
                if (int.Parse(dgvr.Cells["Column_Number"].EditedFormattedValue.ToString()) > number)
                {
                    MessageBox.Show("库存数量不足！", "");
                    cell.Value = dataGridView1.OldCellValue;
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 大小改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSpin_RK_SizeChanged(object sender, EventArgs e)
        {
            // At 800 pixels or wider the last column, money, fills the spare width; narrower grids
            // give it a fixed 100.
            if (dataGridView1.Width >= 800)
            {
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            else
            {
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].Width = 100;
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            }
        }
        /// <summary>
        /// 条码输入 产生改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            //回车录入条码；Enter in the remark box, which routes here too, looks nothing up
            if (e.KeyChar == '\r' && sender != textBox_Remark)
            {
                // Selects the typed text so the next scan or entry replaces it.
                textBox_GoodsCode.SelectAll();
                DataTable dt = new Goods().GetGoodsList(" Code= '" + this.textBox_GoodsCode.Text.Replace("'", "''") + "'");

                // Exactly one goods item must match the code; none or several both count as a
                // wrong code.
                if (dt.Rows.Count != 1)
                {
                    MessageBox.Show("商品编号（条码）输入错误");
                    return;
                }
                DataRow dr = dt.Rows[0];
                // For a return, goods with stock below 1 are refused unless negative stock is
                // allowed.
                if (int.Parse(dr["Number"].ToString()) < 1 && !SystemArguments.Number_Neg && _type == 1)
                {
                    MessageBox.Show("商品库存数量不足！");
                    return;
                }

                // Same purchase price rule as in DataRow_Add.
                decimal pur_price = bool.Parse(dr["Discount"].ToString()) ? decimal.Parse(dr["Price"].ToString()) * decimal.Parse(dr["PurPrice"].ToString()) / 10 : decimal.Parse(dr["PurPrice"].ToString());
                bool found = false;
                int maxcount = dataGridView1.Rows.Count;
                for (int i = 0; i < maxcount; i++)
                {
                    DataGridViewRow dgvr = dataGridView1.Rows[i];
                    if (dgvr.Cells["id"].FormattedValue.ToString() == dr["ID"].ToString())
                    {
                        // Unlike DataRow_Add, a refusal here returns before the totals change.
                        if (int.Parse(dr["Number"].ToString()) <= int.Parse(dgvr.Cells["Column_Number"].Value.ToString()) && !SystemArguments.Number_Neg && _type == 1)
                        {
                            MessageBox.Show("商品库存数量不足！");
                            return;
                        }
                        else
                        {
                            dgvr.Cells["Column_Number"].Value = int.Parse(dgvr.Cells["Column_Number"].Value.ToString()) + 1;
                            dgvr.Cells["Column_Money"].Value = (decimal.Parse(dgvr.Cells["Column_Money"].Value.ToString().Substring(1)) + pur_price).ToString("￥0.00");
                        }
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    dataGridView1.Rows.Add(new object[] { dr["ID"], dr["Code"], dr["Name"], dr["BrandName"], dr["ClassName"], "￥" + dr["Price"], pur_price.ToString("￥0.00"), 1, pur_price.ToString("￥0.00") });
                }
                // Each accepted Enter adds exactly one unit and one purchase price to the totals.
                TotalNumber++;
                TotalMoney += pur_price;
                label_TotalNum.Text = "合计数量：" + TotalNumber.ToString();
                label_TotalMon.Text = "合计金额：" + TotalMoney.ToString("￥0.00");
            }
        }
        /// <summary>
        /// 合计金额改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_TotalMon_TextChanged(object sender, EventArgs e)
        {
            // The pay box always follows the money total whenever the total label changes,
            // overwriting any amount typed into it.
            myNumberTextBox_Pay.Text = TotalMoney.ToString("0.00");
        }
        /// <summary>
        /// 窗体正在关闭时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSpin_RK_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// 编辑填写
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Runs the return stock check first; its result is ignored, but on failure it has
            // already restored the old quantity.
            visding();
            TotalMoney = 0;
            TotalNumber = 0;
            // Only edits to price (third from last), quantity (second from last) or money (last)
            // recalculate; other columns leave totals at the zero set above.
            if (e.ColumnIndex == dataGridView1.ColumnCount - 3 || e.ColumnIndex == dataGridView1.ColumnCount - 2 || e.ColumnIndex == dataGridView1.ColumnCount - 1)
            {
                // Editing money derives the unit price as money over quantity, e.g. 30 over 4
                // gives ￥7.50; editing price or quantity derives money as price times quantity.
                if (e.ColumnIndex == dataGridView1.ColumnCount - 1)
                {
                    dataGridView1.Rows[e.RowIndex].Cells["Column_PurPrice"].Value = (decimal.Parse(dataGridView1.Rows[e.RowIndex].Cells["Column_Money"].Value.ToString().Substring(1)) / int.Parse(dataGridView1.Rows[e.RowIndex].Cells["Column_Number"].FormattedValue.ToString())).ToString("￥0.00");
                }
                else
                {
                    dataGridView1.Rows[e.RowIndex].Cells["Column_Money"].Value = (decimal.Parse(dataGridView1.Rows[e.RowIndex].Cells["Column_PurPrice"].FormattedValue.ToString().Substring(1)) * int.Parse(dataGridView1.Rows[e.RowIndex].Cells["Column_Number"].Value.ToString())).ToString("￥0.00");
                }
                // Totals are rebuilt from every row so they match the cells after the
                // recalculation.
                foreach (DataGridViewRow dr in dataGridView1.Rows)
                {
                    TotalNumber += int.Parse(dr.Cells["Column_Number"].FormattedValue.ToString());
                    TotalMoney += decimal.Parse(dr.Cells["Column_Money"].FormattedValue.ToString().Substring(1));
                }
                label_TotalNum.Text = "合计数量：" + TotalNumber.ToString();
                label_TotalMon.Text = "合计金额：" + TotalMoney.ToString("￥0.00");
            }
        }

        private void toolStripButton_Extra_Click(object sender, EventArgs e)
        {
            // A new document edits the local talon list; a viewed document opens its stored extras
            // by code.
            if (_code == "")
            {
                FormSpin_RK_Extra talon = new FormSpin_RK_Extra(listtalon, label_Code.Text);
                talon.listtalon_click += Talon;
                talon.ShowDialog();
            }
            else
            {
                FormOrder_Extra talon = new FormOrder_Extra(_code);
                talon.ShowDialog();
            }
        }
        /// <summary>
        /// 票据事件
        /// </summary>
        /// <param name="listtalon"></param>
        private void Talon(List<TalonInfo> listtalon)
        {
            // Replaces the list kept by the form; it is sent with the next save and cleared after
            // it.
            this.listtalon = listtalon;
        }

        #region 打印预览

        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Printing needs the right checked by Program.HasAuthority; without it nothing is
            // shown.
            if (!Program.HasAuthority("p5_1_2"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            // Resets the static counters of ExportPrint so pagination starts from the first page
            // for each preview.
            ExportPrint._count = 0;
            ExportPrint._rows = 0;
            print = new FormPrint(printDocument1);
            // The print-page handler is also wired to printDocument1 in the designer code.
            print.PrintPage += this.PrintDocument1_PrintPage;
            print.ShowDialog();
            // The preview form is disposed after closing; the next click creates a new one.
            print.Dispose();
        }

        /// <summary>
        /// 对象实例
        /// </summary>
        FormPrint print = new FormPrint(null);

        /// <summary>
        /// 打印预览分页显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PrintDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            //--------------打印--------------------------------

            string[] strlist ={ "单  号：" + label_Code.Text,
              "供货商：" + (comboBox_Supply.SelectedValue == null ? "" : comboBox_Supply.Text), 
              "发生日期：" + dateTimePicker1.Value.ToString("yyyy-MM-dd") };
            // The header lines carry the document code, the selected supplier text, or blank if
            // none, and the date.
            ExportPrint export = new ExportPrint(label_Title.Text, strlist);  //调用打印模块类
            // Grid column indexes to print: all but the hidden id (0) and the sale price (5).
            int[] widthlist = { 1, 2, 3, 4, 6, 7, 8 };   // 需要显示的列
            // Width shares for the seven printed columns, in the same order; they add up to 0.95.
            double[] widthBili = { 0.15, 0.2, 0.1, 0.15, 0.1, 0.10, 0.15 };         // 各列显示比例
            string[] bottomlist ={ label_TotalNum.Text, label_TotalMon.Text };
            export.Print(e, dataGridView1, widthlist, widthBili, bottomlist);
            // Copies the page count kept by ExportPrint into the preview after each page.
            this.print.PageCount = ExportPrint._count;
            //---------------打印-------------------------------

        }
        #endregion

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Export uses a separate right from printing.
            if (!Program.HasAuthority("p5_1_1"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            //打印上面的数据
            string[] strlist ={ "单  号：" + label_Code.Text,
              "供货商：" + (comboBox_Supply.SelectedValue == null ? "" : comboBox_Supply.Text), 
              "发生日期：" + dateTimePicker1.Value.ToString("yyyy-MM-dd") };
            ExportPrint export = new ExportPrint(label_Title.Text, strlist);  //调用打印模块类
            int[] widthlist = { 1, 2, 3, 4, 6, 7, 8 };   // 需要显示的列
            // Exports the same seven columns as the print, with both total labels joined into one
            // footer line.
            export.Export("商品采购", dataGridView1, widthlist, label_TotalNum.Text + "               " + label_TotalMon.Text);
        }

        /// <summary>
        /// 供货商设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormListSupply frmListSupply = new FormListSupply();
            // The supplier list form reports a chosen supplier back through frmsupply_celldbclick.
            frmListSupply.celldbclick += frmsupply_celldbclick;
            frmListSupply.ShowDialog();
        }
        /// <summary>
        /// 下拉框回调函数
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        private void frmsupply_celldbclick(string name, int id)
        {
            // Reloads the supplier list first so a newly added supplier exists before it is
            // selected by ID.
            new Supply().ComboSupply(comboBox_Supply, false);
            comboBox_Supply.SelectedValue = id;
        }

        /// <summary>
        /// 工具栏按钮点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void alLuckToolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Commits any cell still being edited, which raises CellEndEdit and updates the
            // totals.
            dataGridView1.EndEdit();
        }
    };
}
