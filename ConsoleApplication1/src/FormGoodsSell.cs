/*
 * Builds and saves a sales slip, or a return slip when _type is not 0, as a grid of goods lines
 * with running quantity and money totals. Goods reach the grid from the picker dialog through
 * DataRow_Add or from a code typed into textBox_GoodsCode, and each path merges repeats into one
 * row and checks stock unless NumberNeg is set. TotalNumber and TotalMoney are updated by
 * additions and deletions, rebuilt from every row after a cell edit, and shown in two labels; any
 * change to the money label resets the payment box to the total. Saving turns the grid into one
 * SellLogInfo plus a GoodsSellInfo per non-zero row and resets the form only on success. A form
 * opened with a slip code shows that saved slip locked, and print and export both use the same
 * grid and header lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ConsoleApplication1
{
    /// <summary>
    /// Sales-out slip form. It keeps TotalNumber and TotalMoney in step with the grid, which every
    /// add, edit and delete updates.
    /// </summary>
    public class FormGoodsSell : BaseNormalForm
    {
        //合计数量和合计金额
        decimal TotalMoney = 0;
        int TotalNumber = 0;
        /// <summary>
        /// Detail lines built during a save and passed to GoodsSell.Adds together with selllog.
        /// </summary>
        List<GoodsSellInfo> GoodsDes = new List<GoodsSellInfo>();
        /// <summary>
        /// Rebuilt from the controls on every save; after a successful save only its Code is
        /// changed, to match the next slip number.
        /// </summary>
        SellLogInfo selllog = new SellLogInfo();
        //商品的编号
        string _code = "";
        // 0 销售；1 退货(FormReturnSell)
        protected int _type = 0;
        /// <summary>
        /// Placeholder until the first preview; toolStripButton1_Click replaces it with a FormPrint
        /// bound to printDocument1, and PrintDocument1_PrintPage writes the page count into
        /// whichever instance is current.
        /// </summary>
        FormPrint print = new FormPrint(null); 
        /// <summary>
        /// Starts a new slip: _code stays empty, so Load_Code clears the grid and issues a fresh
        /// code.
        /// </summary>
        public FormGoodsSell()
        {
            this.InitializeComponent();
        }
        public FormGoodsSell(string code)
        {
            this.InitializeComponent();
            // _code is first read by Load_Code from the Load handler, so setting it after
            // InitializeComponent is early enough.
            this._code = code;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // DataRow_Add is subscribed to the picker's celldbclick event; ShowDialog keeps this
            // form waiting until the picker is closed.
            FormGoods_Order form = new FormGoods_Order();
            form.celldbclick += DataRow_Add;
            form.ShowDialog();
        }
       
        //选择型添加产品货品方法
        private void DataRow_Add(string IDs, string type)
        {
            // An empty list would produce "in ()", so nothing is queried. IDs is a comma-separated
            // list of goods IDs inserted directly into the condition.
            if ("" == IDs)
            {
                return;
            }
            string Tip = "";
            bool flag = false;
            DataGridViewRow row;
            // The count is taken once before the loop, so rows added by this call are not searched
            // again; if the query returned the same ID twice, the second copy would get its own
            // row.
            int count = dataGridView1.Rows.Count;

            // Only the "Goods" type adds rows; any other type only refreshes the labels.
            if (type == "Goods")
            {
                // The condition text is passed straight to GetGoodsList, so IDs must already be a
                // valid list for an SQL "in" clause.
                DataTable dt = new SqlDAL.Goods().GetGoodsList(" Goods.ID in (" + IDs + ")");
                //勾选方法
                foreach (DataRow dr in dt.Rows)
                {
                    flag = false;
                    // Goods with stock below 1 are collected into the tip and skipped, unless
                    // NumberNeg is set (the setting, or a return).
                    if ((int.Parse(dr["Number"].ToString()) < 1) && !NumberNeg)
                    {
                        // Builds a comma-separated list of refused codes for one message after the
                        // loop.
                        Tip += Tip == "" ? dr["Code"].ToString() : "," + dr["Code"].ToString();
                        continue;
                    }
                    //如果列表已有此商品，则数量增多，否则为添加操作
                    for (int i = 0; i < count; i++)
                    {
                        row = dataGridView1.Rows[i];
                        // Rows are matched on the hidden id column, compared as text against the
                        // database ID.
                        if (row.Cells["id"].FormattedValue.ToString() == dr["ID"].ToString())
                        {
                            // Stock is already used up by this row, so the quantity stays as it
                            // is. The totals are lowered by one unit here to cancel the
                            // unconditional increment at the end of the loop body, leaving them
                            // unchanged overall.
                            if ((int.Parse(dr["Number"].ToString()) <= int.Parse(row.Cells["Column_Number"].Value.ToString())) && !NumberNeg)
                            {
                                // The row is not touched, so its quantity and money keep their old
                                // values.
                                Tip += Tip == "" ? dr["Code"].ToString() : "," + dr["Code"].ToString();
                                //不显示，撤销
                                
                                TotalMoney -= decimal.Parse(dr["Price"].ToString());
                                TotalNumber--;
                            }
                            else
                            {
                                // Stored as a boxed int, which is why the (int) cast on the next
                                // line works.
                                row.Cells["Column_Number"].Value = int.Parse(row.Cells["Column_Number"].Value.ToString()) + 1;
                                // Money is the row's current price cell, stripped of "￥", times
                                // the new quantity; for example ￥8.00 with the quantity going from
                                // 1 to 2 gives ￥16.00. The price cell is used rather than the
                                // database price, so a price edited earlier is kept.
                                row.Cells["Column_Money"].Value = (decimal.Parse(row.Cells["Column_Price"].Value.ToString().Substring(1)) * (int)row.Cells["Column_Number"].Value).ToString("￥0.00");
                                
                            }
                            flag = true;
                            break;
                        }
                    }
                    // Parsed before the branch because both the new row and the running total use
                    // it.
                    decimal price = decimal.Parse(dr["Price"].ToString());
                    if (!flag)
                    {
                        // The new row starts at quantity 1, with price and money both formatted as
                        // "￥0.00".
                        dataGridView1.Rows.Add(new object[] { dr["ID"], dr["Code"], dr["Name"], dr["BrandName"], dr["ClassName"],
                                                   dr["Unit"],price.ToString("￥0.00"),1,price.ToString("￥0.00")});
                    }

                    // Runs for both new and merged rows. It runs even when the stock check above
                    // refused the increment, which is why that branch pre-subtracts.
                    TotalNumber++;
                    // Each accepted item adds one unit at the database price; for example two
                    // picks at 8.00 raise the totals by 2 and 16.00.
                    TotalMoney += price;
                }
            
            }
            if (Tip != "")
            {
                // One message lists every refused code, for example "A01,B07", after all rows are
                // handled.
                MessageBox.Show("产品：" + Tip + " 的库存数量不足未能添加。", "");
            }
            label_TotalNum.Text = "合计数量：" + TotalNumber.ToString();
            // This label shows the plain decimal, without the "￥0.00" format used after edits and
            // deletes; its TextChanged handler then resets the payment box.
            label_TotalMon.Text = "合计金额：" + TotalMoney.ToString();

        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Without rows there is nothing to save, so the checks below never run on an empty
            // grid.
            if (dataGridView1.Rows.Count <= 0)
            {
                MessageBox.Show("请添加商品！", "");
                return;
            }
            // Customer and staff are both required, because their IDs are parsed into the log
            // entry.
            if (comboBox_Member.SelectedValue == null)
            {
                MessageBox.Show("请选择客户！", "");
                return;
            }
            if (comboBox_Staff.SelectedValue == null)
            {
                MessageBox.Show("请选择员工！", "");
                return;
            }
            // The last argument is true only when the paid amount equals TotalMoney exactly;
            // because the payment box is refilled with the total whenever the total label changes,
            // it is true unless the user has edited the payment.
            selllog = new SellLogInfo(label_Code.Text, int.Parse(comboBox_Staff.SelectedValue.ToString()), comboBox_Staff.Text, Program.CurrMaster.ID,
                                        Program.CurrMaster.Name, dateTimePicker1.Value, TotalNumber, TotalMoney, _type,
                                        int.Parse(comboBox_Member.SelectedValue.ToString()), textBox_Remark.Text, decimal.Parse(myNumberTextBox_Pay.Text), decimal.Parse(myNumberTextBox_Pay.Text) == TotalMoney);
            // Each row becomes one detail line keyed by the slip code; the list is rebuilt on every
            // save, so a retry after a failed save sends each line once.
            GoodsDes = new List<GoodsSellInfo>();
            foreach (DataGridViewRow dr in dataGridView1.Rows)
            {
                // A quantity cell that holds no integer makes int.Parse throw here, before
                // anything is sent.
                int Number = int.Parse(dr.Cells["Column_Number"].Value.ToString());
                if (Number != 0)
                {
                    // Money cells hold text with a single leading "￥", and Substring(1) strips it
                    // before parsing. The unit price saved is money divided by quantity, for
                    // example ￥37.50 / 3 = 12.50. Rows with quantity 0 are not saved.
                    decimal money = decimal.Parse(dr.Cells["Column_Money"].Value.ToString().Substring(1));

                    // The unit price is kept at full decimal precision, so ￥10.00 over 3 gives
                    // 3.3333333333333333333333333333 rather than a rounded value.
                    GoodsDes.Add(new GoodsSellInfo(selllog.Code,  long.Parse(dr.Cells["id"].Value.ToString()), money / Number, Number, money, false));
                }
            }
            // The summary log entry and the reset of the form happen only when the save succeeds.
            if (new GoodsSell().Adds(selllog, GoodsDes))
            {
                // The summary log text joins the form title with the slip code that was just
                // saved.
                new SqlDAL.SummaryLog().Add(new SqlDAL.SummaryLogInfo(this.Text + "；订单号码：" + selllog.Code, DateTime.Now, Program.CurrMaster, (int)SqlDAL.SummaryLogInfo.CZ_Categorys.Add));
                MessageBox.Show("保存成功！");
                // Cleared so the next save starts from an empty detail list.
                GoodsDes = new List<GoodsSellInfo>();
                //清空数据
                this.label_Code.Text = (_type == 0 ? "S" : "T") + DateTime.Now.ToString("yyyyMMddHHmmss");
                // Keeps selllog.Code in step with the new slip code shown on screen.
                selllog.Code = label_Code.Text;
                // Totals are zeroed after the rows are cleared, so grid and fields stay in step.
                dataGridView1.Rows.Clear();
                this.TotalNumber = 0;
                this.TotalMoney = 0;
                label_TotalNum.Text = "合计数量：" + TotalNumber.ToString();
                label_TotalMon.Text = "合计金额：" + TotalMoney.ToString();
                // This is set after the total label above, so the "0" is not overwritten by the
                // TextChanged handler.
                myNumberTextBox_Pay.Text = "0";
            }
            else
            { MessageBox.Show("保存失败!"); }
        }

        /// <summary>
        /// Deletes the current row and takes its quantity and money off the totals; for example a
        /// row of 3 at ￥37.50 with totals 5 and 62.50 leaves 2 and 25.00.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            //删除选中状态下的方法
            if (dataGridView1.CurrentRow == null)
            {
                // No current row means nothing is selected, so the totals stay unchanged.
                return;
            }
            // Totals are reduced before removal, since the row's values are read through
            // CurrentRow.
            TotalNumber = TotalNumber - int.Parse(dataGridView1.CurrentRow.Cells["Column_Number"].Value.ToString());
            TotalMoney =  TotalMoney-decimal.Parse(dataGridView1.CurrentRow.Cells["Column_Money"].Value.ToString().Substring(1));
          
            label_TotalNum.Text = "合计数量：" + TotalNumber.ToString();
            // The money label is written before the row goes, and its TextChanged handler resets
            // the payment box to the new total.
            label_TotalMon.Text = "合计金额：" +TotalMoney.ToString("￥0.00");
          
            // After this Remove the current row moves, so CurrentRow can no longer be used for the
            // deleted values.
            dataGridView1.Rows.Remove(dataGridView1.CurrentRow);
            //改变背景色
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Colours are reassigned by index after removal so the alternating pattern stays
                // in step.
                if (row.Index % 2 != 0)
                {
                    // Odd indexes get this colour and even indexes the other, e.g. after deleting
                    // index 1, the old index 2 becomes 1 and turns to this colour.
                    row.DefaultCellStyle.BackColor = Color.FromArgb(255, 250, 255);
                }
                else
                {
                    row.DefaultCellStyle.BackColor = Color.FromArgb(250, 255, 255);
                }
            }
        }

        private void button9_Click(object sender, EventArgs e)
        {
            // Closing needs no save check, and the FormClosing handler does nothing.
            this.Close();
        }
        /// <summary>
        /// 窗体初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormGoodsSell_Load(object sender, EventArgs e)
        {
            //在此将一些公告常量初始化
            this.dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Program.BackColor;
            // Header colours follow the program-wide colour, which overrides the designer's
            // CornflowerBlue.
            this.dataGridView1.RowHeadersDefaultCellStyle.BackColor = Program.BackColor;
            //联动工具栏的背景颜色
            this.alLuckToolStrip1.BackColor = Program.BackColor;
            this.Icon = Program.LogoIco;
            // The combo boxes must be filled before Load_Code runs, because it sets their
            // SelectedValue from a saved slip.
            new SqlDAL.Staff().ComboStaff(comboBox_Staff, false);
            new SqlDAL.Member().ComboMember(comboBox_Member, false);
            // The title is the company name followed by the sale or return heading chosen by
            // _type.
            label_Title.Text = SystemArguments.Company + (_type == 0 ? "销售出库单" : "销售退货单");

            // The designer sets Column_Price read-only; this overrides it, so price and money are
            // editable only when SystemArguments.Price_Mod is set.
            dataGridView1.Columns["Column_Money"].ReadOnly = !SystemArguments.Price_Mod;
            // Number stays editable in all cases; only Price and Money depend on Price_Mod.
            dataGridView1.Columns["Column_Price"].ReadOnly = !SystemArguments.Price_Mod;
          
            System.Collections.Hashtable hash = new System.Collections.Hashtable();
            hash.Add("Column_Price", 0);
            hash.Add("Column_Money", 0);
            hash.Add("Column_Number", 1);
            // The table maps the three editable column names to settings handed to the grid's
            // ColumnInputFilters.
            dataGridView1.ColumnInputFilters = hash;
            // Runs last, after the grid and combo boxes are set up, because it fills both.
            Load_Code();
        }

        //加载时读入代码
        private void Load_Code()
        {
            // Totals start from zero in both branches and, for a saved slip, are summed from its
            // stored lines.
            TotalNumber = 0;
            TotalMoney = 0;
            DataTable table1;
            // A non-empty code reopens a saved slip read-only. An empty code starts a new one.
            if (this._code != "")
            { 
                // The header row supplies code, date, customer, staff and remark; the lines come
                // from the separate GetGoodsSellItem query below.
                table1=new GoodsSell().GetSellItem(_code);
                if(table1.Rows.Count>0)
                {
                    this.label_Code.Text = table1.Rows[0]["Code"].ToString();
                    // The stored CreateTime text is parsed back into the date picker.
                    dateTimePicker1.Value = DateTime.Parse( table1.Rows[0]["CreateTime"].ToString());
                    comboBox_Member.SelectedValue=int.Parse(table1.Rows[0]["MemberID"].ToString());
                    comboBox_Staff.SelectedValue=int.Parse(table1.Rows[0]["StaffID"].ToString());
                    // A saved slip shows no payment, so the payment label and box are hidden.
                    label_Pay.Visible=false;
                    myNumberTextBox_Pay.Visible=false;
                    panel_Bottom.Enabled=false;
                    textBox_Remark.Text=table1.Rows[0]["Remark"].ToString();
                }
                else
                { MessageBox.Show("此单据不存在！");return;}
                // Totals here add the stored Number and Money of each line, not price times
                // quantity.
                table1 = new GoodsSell().GetGoodsSellItem(_code);
                foreach (DataRow dr in table1.Rows)
                {
                    TotalNumber += int.Parse(dr["Number"].ToString());
                    TotalMoney += decimal.Parse(dr["Money"].ToString());
                    // Price and money are shown as "￥" plus the stored value, so all rows keep the
                    // one leading symbol that Substring(1) strips elsewhere.
                    dataGridView1.Rows.Add(dr["GoodsID"],
                    dr["GoodsCode"],
                    dr["GoodsName"],
                    dr["BrandName"],
                    dr["ClassName"],
                    dr["Unit"],
                    "￥" + dr["Price"],
                    dr["Number"],
                    "￥" + dr["Money"]);
                }
                // A reopened slip cannot be edited, added to or saved again.
                panel1.Enabled = false;
                // With ReadOnly set, CellClick's BeginEdit cannot change any cell of the reopened
                // slip.
                this.dataGridView1.ReadOnly = true;
                toolStripButton_Select.Enabled = false;
                toolStripButton_Del.Enabled = false;
                toolStripButton_Keep.Enabled = false;
            }
            else
            {
                // A new slip starts from an empty, editable grid dated now.
                this.dataGridView1.Rows.Clear();
                this.dataGridView1.ReadOnly = false;
                this.dateTimePicker1.Value = DateTime.Now;
                // New slip codes are "S" followed by the time to the second, 14 digits.
                this.label_Code.Text = (_type == 0 ? "S" : "T") + DateTime.Now.ToString("yyyyMMddHHmmss");
                label_Pay.Visible=true;
                myNumberTextBox_Pay.Visible=true;
                panel1.Enabled = true;
                toolStripButton_Select.Enabled = true;
                toolStripButton_Del.Enabled = true;
                toolStripButton_Keep.Enabled = true;
                // Every control that the saved-slip branch disables is turned back on here.
                panel_Bottom.Enabled=true;
            }
            this.label_TotalNum.Text = "合计数量：" + TotalNumber;
            // This label text change also sets the payment box to TotalMoney.
            this.label_TotalMon.Text = "合计金额：￥" + TotalMoney;
        }
        //多个条形码输入   
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 13 is the Enter key. Both textBox_GoodsCode and textBox_Remark route here; Enter in
            // the remark box looks nothing up, and the lookup always reads textBox_GoodsCode.
            if (e.KeyChar == 13 && sender != textBox_Remark)
            {
                // Selecting the text lets the next scanned code replace it.
                textBox_GoodsCode.SelectAll();

                // Single quotes are doubled so the code stays one SQL string literal.
                DataTable dt = new SqlDAL.Goods().GetGoodsList(" Code= '" + textBox_GoodsCode.Text.Replace("'", "''") + "'");
                // Exactly one match is required. No match and duplicate codes are both rejected.
                if (dt.Rows.Count != 1)
                {
                    MessageBox.Show("商品编号（条码）输入错误");
                    return;
                }
                DataRow dr = dt.Rows[0];
                // A good with stock below 1 is refused with a message and nothing changes.
                if (int.Parse(dr["Number"].ToString()) < 1 && !NumberNeg)
                {
                    MessageBox.Show("商品库存数量不足！");
                    return;
                }
                //查找是否已经存在
                //搜索datagridview1里是否有与textbox1一样的条形码
                DataGridViewRow row=null ;
                // flag records whether an existing row took the item, so a new row is added only
                // when none matched.
                bool flag = false;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // Each row is compared on the hidden id column, as in DataRow_Add.
                    row = dataGridView1.Rows[i];
                    //产品主键相同
                    if (row.Cells["id"].FormattedValue.ToString() == dr["ID"].ToString())
                    {
                        //是否数量为空或=-1或其它[库存不够]
                        if (int.Parse(dr["Number"].ToString()) <= int.Parse(row.Cells["Column_Number"].Value.ToString()) && !NumberNeg)
                        {
                            MessageBox.Show("商品库存数量不足！");
                            return;
                        }
                        row.Cells["Column_Number"].Value = int.Parse(row.Cells["Column_Number"].Value.ToString()) + 1;
                        // The new money is the row price without "￥" times the new quantity.
                        row.Cells["Column_Money"].Value = (decimal.Parse(row.Cells["Column_Price"].Value.ToString().Substring(1)) * (int)row.Cells["Column_Number"].Value).ToString("￥0.00");
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    // A new row starts at quantity 1 with money equal to the database price,
                    // prefixed with "￥" but not reformatted.
                    dataGridView1.Rows.Add(new object[] {   dr["ID"],
                                                   dr["Code"],
                                                   dr["Name"],
                                                   dr["BrandName"],
                                                   dr["ClassName"],
                                                   dr["Unit"],
                                                   "￥"+dr["Price"],
                                                   1,
                                                    "￥"+dr["Price"]

                    });
                }
                // The totals are only reached when the item was accepted, since every refusal
                // above returns first.
                TotalNumber++;
                TotalMoney += decimal.Parse(dr["Price"].ToString());
                label_TotalNum.Text = "合计数量：" + TotalNumber.ToString();
                // The label change also resets the payment box to the new total.
                label_TotalMon.Text = "合计金额：" + TotalMoney.ToString();
            }

        }

        /// <summary>
        /// Every change to the total label resets the payment box to the total. Anything that sets
        /// the payment box must therefore come after the label update.
        /// </summary>
        private void label_TotalMon_TextChanged(object sender, EventArgs e)
        {
            // The payment box gets the total with two decimals, for example 62.5 shows as "62.50".
            myNumberTextBox_Pay.Text = TotalMoney.ToString("0.00");
        }

        /// <summary>
        /// 检测出库产品的库存能容量是否足够
        /// </summary>
        /// <returns></returns>
        // 退货是入库，不受库存限制
        bool NumberNeg { get { return SystemArguments.Number_Neg || _type != 0; } }

        /// <summary>
        /// Checks the current cell when it is the quantity column (ColumnCount - 2) and stock
        /// limits apply; returns true when there is no current cell, another column, or NumberNeg
        /// is set.
        /// </summary>
        private bool visding()
        {
            if (dataGridView1.CurrentCell == null)
            {
                // No current cell means there is nothing to check.
                return true;
            }
            DataGridViewCell dgvc = dataGridView1.CurrentCell;
            //判断数量
            if (!NumberNeg && dgvc.ColumnIndex == dataGridView1.ColumnCount - 2)
            {
                // The row is looked up by the cell's RowIndex so its hidden id can be read.
                DataGridViewRow row = dataGridView1.Rows[dgvc.RowIndex];
                //查询数量
                int count = new SqlDAL.GoodsStock().StockNumber(int.Parse(row.Cells["ID"].FormattedValue.ToString()));
                // EditedFormattedValue is read because the new text may not be committed to Value
                // yet.
                if (int.Parse(row.Cells["Column_Number"].EditedFormattedValue.ToString()) > count)
                {
                    MessageBox.Show("库存数量不足！", "");
                    // The cell goes back to the value it had before editing, and false is
                    // returned.
                    dgvc.Value = dataGridView1.OldCellValue;
                    return false;
                }
            }
            // Quantities up to the stock pass; for example stock 5 allows 5 and refuses 6.
            return true;
        }

        private void FormGoodsSell_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Recomputes a line's price or money after an edit to one of the last three columns, then
        /// rebuilds both totals from every row.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
                // visding runs first so that a refused quantity is put back before money and
                // totals are worked out from it.
                visding();
                TotalMoney = 0;
                // Zeroed here so the loop below can sum from scratch.
                TotalNumber = 0;
                if (e.ColumnIndex == dataGridView1.ColumnCount - 3 || e.ColumnIndex == dataGridView1.ColumnCount - 2
                || e.ColumnIndex== dataGridView1.ColumnCount - 1)
                {
                    // Editing Money derives the unit price back from it, for example ￥25.00 over 2
                    // gives ￥12.50. Editing Price or Number gives Money as price times quantity,
                    // for example ￥12.50 × 3 = ￥37.50. Indices count from the end: ColumnCount-3
                    // is Column_Price, -2 is Column_Number and -1 is Column_Money.
                    if (e.ColumnIndex == dataGridView1.ColumnCount - 1)
                    {
                        // With a quantity of 0 the price is left as it is.
                        if (int.Parse(dataGridView1.Rows[e.RowIndex].Cells["Column_Number"].FormattedValue.ToString()) != 0)
                        dataGridView1.Rows[e.RowIndex].Cells["Column_Price"].Value =
                            (decimal.Parse(dataGridView1.Rows[e.RowIndex].Cells["Column_Money"].Value.ToString().Substring(1)) / int.Parse(dataGridView1.Rows[e.RowIndex].Cells["Column_Number"].FormattedValue.ToString())).ToString("￥0.00");
                    }
                    else
                    {
                    // Price is read through FormattedValue and stripped of "￥"; a quantity of 0
                    // makes the money ￥0.00.
                    dataGridView1.Rows[e.RowIndex].Cells["Column_Money"].Value =
                        ( decimal.Parse(dataGridView1.Rows[e.RowIndex].Cells["Column_Price"].FormattedValue.ToString().Substring(1)) * int.Parse(dataGridView1.Rows[e.RowIndex].Cells["Column_Number"].FormattedValue.ToString())).ToString("￥0.00");
                    }
                // The totals are rebuilt from every row rather than adjusted by the edited
                // difference. That is why both fields were zeroed first.
                foreach (DataGridViewRow dr in dataGridView1.Rows)
                {
                    //金额那一列要和总额关联
                    TotalNumber += int.Parse(dr.Cells["Column_Number"].FormattedValue.ToString());
                    // Each money cell must start with one "￥", because Substring(1) drops the
                    // first character before parsing.
                    TotalMoney += decimal.Parse(dr.Cells["Column_Money"].FormattedValue.ToString().Substring(1));
                }
                label_TotalNum.Text = "合计数量：" + TotalNumber.ToString();
                // The label change also resets the payment box to the rebuilt total.
                label_TotalMon.Text = "合计金额：" + TotalMoney.ToString("￥0.00");
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A column index below 0 is the row header, which has no cell to edit.
            if (dataGridView1.CurrentRow == null || e.ColumnIndex < 0)
            {
                return;
            }
            // A single click starts editing at once, but only in columns that are not read-only.
            if (dataGridView1.Columns[e.ColumnIndex].ReadOnly == false)
            {
                // Passing true selects the whole cell text when editing starts.
                dataGridView1.BeginEdit(true);
            }
        }

        /// <summary>
        /// 打印设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Printing needs the "p4_1_1" right and exporting needs "p4_1_2".
            if(!Program.HasAuthority(_type == 0 ? "p4_1_1" : "p4_2_1"))
            {
                // Without the right no preview is built and the print counters are left as they
                // are.
                MessageBox.Show("权限不足！");
                return;
            }
            // Static print counters are zeroed so page counting restarts with each preview. The
            // page handler copies _count into print.PageCount.
            ExportPrint._count = 0;
            ExportPrint._rows = 0;
            //创建打印控件
            print = new FormPrint(printDocument1);
            //为单据详情的打印添加事件
            print.PrintPage += PrintDocument1_PrintPage;
            // The preview dialog blocks until closed; it is disposed right after, and print keeps
            // the disposed instance until the next preview.
            print.ShowDialog();
            print.Dispose();
        }

        /// <summary>
        /// 单据详情打印事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

            // The four header lines fall back to an empty name when no customer or staff is
            // chosen.
            string[] s_other = new string[] {"日  期："+dateTimePicker1.Value.ToString("yyyy-MM-dd"), 
                                             "会  员："+(comboBox_Member.SelectedValue==null?"":comboBox_Member.Text), 
                                              "单  号："+label_Code.Text, 
                                             "员  工："+(comboBox_Staff.SelectedValue==null?"":comboBox_Staff.Text) };
            ExportPrint m_export = new ExportPrint(label_Title.Text, s_other);
            // The same column list is used by the Excel export, so printed and exported columns
            // match.
            int[] c = new int[] { 2, 1, 5, 7, 6, 8 };
            double[] w = new double[] { 0.15, 0.15, 0.10, 0.10, 0.15, 0.15 };
            // The totals are printed from the label texts, so they appear in whatever format the
            // labels last got.
            string[] total = new string[] { label_TotalNum.Text, label_TotalMon.Text };
            m_export.Print(e, dataGridView1, c, w, total);

            // The page count is copied after each page is drawn, so the preview ends up with the
            // final count.
            print.PageCount = ExportPrint._count;
        }

        private void FormGoodsSell_Resize(object sender, EventArgs e)
        {
            // The last column, Column_Money, fills the spare width when the grid is at least 800
            // pixels wide. Otherwise it stays fixed at 100.
            if (dataGridView1.Width >= 800)
            {

                // Fill makes the money column take the spare width of the grid.
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            else
            {
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].Width = 100;
                // NotSet lets the fixed width of 100 take effect again.
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Export checks "p4_1_2" for a sale and "p4_2_2" for a return, chosen by _type.
            if(!Program.HasAuthority(_type == 0 ? "p4_1_2" : "p4_2_2"))
            {
                MessageBox.Show("权限不足！");
                return;
            }
            //导出
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = "xls";//设置文件类型  
            sfd.Filter = "Excel文件(*.xls)|*.xls";//设置文件类型  
            sfd.Title = "请选择位置";//设置标题  
            sfd.RestoreDirectory = true;//保存对话框是否记忆上次打开的目录 
            // Nothing is written unless the user confirms a file name.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string[] s_other = new string[] {"日  期："+dateTimePicker1.Value.ToString("yyyy-MM-dd"), 
                                             "会  员："+(comboBox_Member.SelectedValue==null?"":comboBox_Member.Text), 
                                             "单  号："+label_Code.Text, 
                                             "员  工："+(comboBox_Staff.SelectedValue==null?"":comboBox_Staff.Text) };

                ExportPrint epg = new ExportPrint(label_Title.Text, s_other);
                int[] c = new int[] { 2, 1, 5, 7, 6, 8 };
                // Unlike printing, the totals line is built from the fields, as plain numbers
                // without "￥".
                epg.Export(this.Text, dataGridView1, c, "数量合计：" + TotalNumber + "      金额合计：" + TotalMoney, sfd.FileName);
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only the id passed back by the picker is used; the name is ignored.
            FormListStaff form = new FormListStaff();
            form.cellclick += frmstaff_cellclick;
            form.ShowDialog();
        }
        private void frmstaff_cellclick(string name,int id)
        {
            // The list is reloaded before selecting the ID, so a staff member added in the picker
            // can be found.
            new SqlDAL.Staff().ComboStaff(comboBox_Staff, false);
            comboBox_Staff.SelectedValue = id;
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The member picker reports back through celldbclick, like the goods picker.
            FormListMember form = new FormListMember();
            form.celldbclick += frmmember_celldbclick;
            form.ShowDialog();
        }
        private void frmmember_celldbclick(string name,int id)
        {
            // The list is reloaded before selecting the ID, so a customer added in the picker can
            // be found.
            new SqlDAL.Member().ComboMember(comboBox_Member, false);
            comboBox_Member.SelectedValue =id;
        }

        private void alLuckToolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Commits any cell still being edited, so CellEndEdit updates the totals when a
            // toolbar button is used.
            dataGridView1.EndEdit();
        }

        /// <summary>
        /// Holds designer components, disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events: both textBox_GoodsCode and textBox_Remark
        /// use textBox1_KeyPress, printDocument1 uses PrintDocument1_PrintPage, and a
        /// label_TotalMon text change calls the payment reset. The grid columns are added as id,
        /// code, name, brand, class, unit, price, number, money, and Column_Price starts read-only
        /// until the Load handler applies Price_Mod.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGoodsSell));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.alLuckToolStrip1 = new AlSkin.AlControl.AlLuckToolStrip();
            this.toolStripButton_Select = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Del = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Keep = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Print = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Excel = new System.Windows.Forms.ToolStripButton();
            this.label_Title = new System.Windows.Forms.Label();
            this.dataGridView1 = new myDataGrid();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Band = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Money = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.comboBox_Member = new System.Windows.Forms.ComboBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.comboBox_Staff = new System.Windows.Forms.ComboBox();
            this.myNumberTextBox_Pay = new MyNumberTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.label_Pay = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label_Code = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.textBox_Remark = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_GoodsCode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label_TotalMon = new System.Windows.Forms.Label();
            this.label_TotalNum = new System.Windows.Forms.Label();
            this.alLuckToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument1_PrintPage);
            // 
            // alLuckToolStrip1
            // 
            this.alLuckToolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alLuckToolStrip1.AutoSize = false;
            this.alLuckToolStrip1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.alLuckToolStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("alLuckToolStrip1.BackgroundImage")));
            this.alLuckToolStrip1.BorderColor = System.Drawing.Color.White;
            this.alLuckToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.alLuckToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Select,
            this.toolStripButton_Del,
            this.toolStripButton_Keep,
            this.toolStripButton_Print,
            this.toolStripButton_Excel});
            this.alLuckToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.alLuckToolStrip1.Name = "alLuckToolStrip1";
            this.alLuckToolStrip1.OverColor = System.Drawing.Color.White;
            this.alLuckToolStrip1.OverShadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.alLuckToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.alLuckToolStrip1.Size = new System.Drawing.Size(790, 32);
            this.alLuckToolStrip1.TabIndex = 21;
            this.alLuckToolStrip1.Text = "alLuckToolStrip1";
            this.alLuckToolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.alLuckToolStrip1_ItemClicked);
            // 
            // toolStripButton_Select
            // 
            this.toolStripButton_Select.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButton_Select.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Select.Image")));
            this.toolStripButton_Select.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Select.Name = "toolStripButton_Select";
            this.toolStripButton_Select.Size = new System.Drawing.Size(73, 29);
            this.toolStripButton_Select.Text = "选择商品";
            this.toolStripButton_Select.Click += new System.EventHandler(this.button2_Click);
            // 
            // toolStripButton_Del
            // 
            this.toolStripButton_Del.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButton_Del.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Del.Image")));
            this.toolStripButton_Del.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Del.Name = "toolStripButton_Del";
            this.toolStripButton_Del.Size = new System.Drawing.Size(73, 29);
            this.toolStripButton_Del.Text = "删除选中";
            this.toolStripButton_Del.Click += new System.EventHandler(this.button6_Click);
            // 
            // toolStripButton_Keep
            // 
            this.toolStripButton_Keep.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButton_Keep.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Keep.Image")));
            this.toolStripButton_Keep.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Keep.Name = "toolStripButton_Keep";
            this.toolStripButton_Keep.Size = new System.Drawing.Size(73, 29);
            this.toolStripButton_Keep.Text = "保存单据";
            this.toolStripButton_Keep.Click += new System.EventHandler(this.button3_Click);
            // 
            // toolStripButton_Print
            // 
            this.toolStripButton_Print.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButton_Print.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Print.Image")));
            this.toolStripButton_Print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Print.Name = "toolStripButton_Print";
            this.toolStripButton_Print.Size = new System.Drawing.Size(73, 29);
            this.toolStripButton_Print.Text = "打印预览";
            this.toolStripButton_Print.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton_Excel
            // 
            this.toolStripButton_Excel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButton_Excel.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Excel.Image")));
            this.toolStripButton_Excel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Excel.Name = "toolStripButton_Excel";
            this.toolStripButton_Excel.Size = new System.Drawing.Size(73, 29);
            this.toolStripButton_Excel.Text = "单据导出";
            this.toolStripButton_Excel.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // label_Title
            // 
            this.label_Title.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label_Title.AutoSize = true;
            this.label_Title.BackColor = System.Drawing.Color.Transparent;
            this.label_Title.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Title.Location = new System.Drawing.Point(299, 63);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(112, 27);
            this.label_Title.TabIndex = 1017;
            this.label_Title.Text = "销售出库单";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeight = 25;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.Column_Code,
            this.Column_Name,
            this.Column_Band,
            this.Column_ClassName,
            this.Column_Unit,
            this.Column_Price,
            this.Column_Number,
            this.Column_Money});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(1, 193);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.CornflowerBlue;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(790, 248);
            this.dataGridView1.TabIndex = 19;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // id
            // 
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // Column_Code
            // 
            this.Column_Code.HeaderText = "货  号";
            this.Column_Code.Name = "Column_Code";
            this.Column_Code.ReadOnly = true;
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "名  称";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            // 
            // Column_Band
            // 
            this.Column_Band.HeaderText = "品  牌";
            this.Column_Band.Name = "Column_Band";
            this.Column_Band.ReadOnly = true;
            // 
            // Column_ClassName
            // 
            this.Column_ClassName.HeaderText = "类  别";
            this.Column_ClassName.Name = "Column_ClassName";
            this.Column_ClassName.ReadOnly = true;
            // 
            // Column_Unit
            // 
            this.Column_Unit.HeaderText = "单  位";
            this.Column_Unit.Name = "Column_Unit";
            this.Column_Unit.ReadOnly = true;
            this.Column_Unit.Width = 80;
            // 
            // Column_Price
            // 
            this.Column_Price.HeaderText = "单  价";
            this.Column_Price.Name = "Column_Price";
            this.Column_Price.ReadOnly = true;
            // 
            // Column_Number
            // 
            this.Column_Number.HeaderText = "数  量";
            this.Column_Number.Name = "Column_Number";
            // 
            // Column_Money
            // 
            this.Column_Money.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Money.HeaderText = "金  额";
            this.Column_Money.Name = "Column_Money";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.linkLabel2);
            this.panel1.Controls.Add(this.comboBox_Member);
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.comboBox_Staff);
            this.panel1.Controls.Add(this.myNumberTextBox_Pay);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label_Pay);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label_Code);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(1, 126);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(790, 68);
            this.panel1.TabIndex = 1018;
            // 
            // linkLabel2
            // 
            this.linkLabel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(430, 45);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(35, 12);
            this.linkLabel2.TabIndex = 1028;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "选 择";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // comboBox_Member
            // 
            this.comboBox_Member.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.comboBox_Member.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Member.FormattingEnabled = true;
            this.comboBox_Member.Location = new System.Drawing.Point(336, 41);
            this.comboBox_Member.Name = "comboBox_Member";
            this.comboBox_Member.Size = new System.Drawing.Size(93, 20);
            this.comboBox_Member.TabIndex = 1027;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(147, 44);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(35, 12);
            this.linkLabel1.TabIndex = 1026;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "选 择";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // comboBox_Staff
            // 
            this.comboBox_Staff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Staff.FormattingEnabled = true;
            this.comboBox_Staff.Location = new System.Drawing.Point(53, 40);
            this.comboBox_Staff.Name = "comboBox_Staff";
            this.comboBox_Staff.Size = new System.Drawing.Size(93, 20);
            this.comboBox_Staff.TabIndex = 1025;
            // 
            // myNumberTextBox_Pay
            // 
            this.myNumberTextBox_Pay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.myNumberTextBox_Pay.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.myNumberTextBox_Pay.Location = new System.Drawing.Point(701, 40);
            this.myNumberTextBox_Pay.Name = "myNumberTextBox_Pay";
            this.myNumberTextBox_Pay.Size = new System.Drawing.Size(86, 21);
            this.myNumberTextBox_Pay.TabIndex = 1014;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(281, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "日  期：";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dateTimePicker1.Location = new System.Drawing.Point(336, 14);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(112, 21);
            this.dateTimePicker1.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(281, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "客  户：";
            // 
            // label_Pay
            // 
            this.label_Pay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Pay.AutoSize = true;
            this.label_Pay.BackColor = System.Drawing.Color.Transparent;
            this.label_Pay.Location = new System.Drawing.Point(634, 44);
            this.label_Pay.Name = "label_Pay";
            this.label_Pay.Size = new System.Drawing.Size(65, 12);
            this.label_Pay.TabIndex = 1013;
            this.label_Pay.Text = "付款金额：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(6, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "单  号";
            // 
            // label_Code
            // 
            this.label_Code.AutoSize = true;
            this.label_Code.BackColor = System.Drawing.Color.Transparent;
            this.label_Code.Location = new System.Drawing.Point(60, 18);
            this.label_Code.Name = "label_Code";
            this.label_Code.Size = new System.Drawing.Size(41, 12);
            this.label_Code.TabIndex = 13;
            this.label_Code.Text = "日  期";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(6, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "员  工";
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Bottom.BackColor = System.Drawing.Color.CornflowerBlue;
            this.panel_Bottom.Controls.Add(this.textBox_Remark);
            this.panel_Bottom.Controls.Add(this.label1);
            this.panel_Bottom.Controls.Add(this.textBox_GoodsCode);
            this.panel_Bottom.Controls.Add(this.label5);
            this.panel_Bottom.Controls.Add(this.label_TotalMon);
            this.panel_Bottom.Controls.Add(this.label_TotalNum);
            this.panel_Bottom.Location = new System.Drawing.Point(-2, 441);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(795, 58);
            this.panel_Bottom.TabIndex = 1019;
            // 
            // textBox_Remark
            // 
            this.textBox_Remark.Location = new System.Drawing.Point(131, 6);
            this.textBox_Remark.Name = "textBox_Remark";
            this.textBox_Remark.Size = new System.Drawing.Size(650, 21);
            this.textBox_Remark.TabIndex = 1012;
            this.textBox_Remark.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label1.Location = new System.Drawing.Point(77, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1010;
            this.label1.Text = "备  注：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_GoodsCode
            // 
            this.textBox_GoodsCode.Location = new System.Drawing.Point(131, 33);
            this.textBox_GoodsCode.Name = "textBox_GoodsCode";
            this.textBox_GoodsCode.Size = new System.Drawing.Size(206, 21);
            this.textBox_GoodsCode.TabIndex = 1012;
            this.textBox_GoodsCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label5.Location = new System.Drawing.Point(35, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 12);
            this.label5.TabIndex = 1010;
            this.label5.Text = "商品编号/条码：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_TotalMon
            // 
            this.label_TotalMon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_TotalMon.AutoSize = true;
            this.label_TotalMon.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label_TotalMon.Location = new System.Drawing.Point(655, 35);
            this.label_TotalMon.Name = "label_TotalMon";
            this.label_TotalMon.Size = new System.Drawing.Size(89, 12);
            this.label_TotalMon.TabIndex = 20;
            this.label_TotalMon.Text = "合计金额：0.00";
            this.label_TotalMon.TextChanged += new System.EventHandler(this.label_TotalMon_TextChanged);
            // 
            // label_TotalNum
            // 
            this.label_TotalNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_TotalNum.AutoSize = true;
            this.label_TotalNum.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label_TotalNum.Location = new System.Drawing.Point(545, 35);
            this.label_TotalNum.Name = "label_TotalNum";
            this.label_TotalNum.Size = new System.Drawing.Size(71, 12);
            this.label_TotalNum.TabIndex = 20;
            this.label_TotalNum.Text = "合计数量：0";
            // 
            // FormGoodsSell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(791, 497);
            this.Controls.Add(this.alLuckToolStrip1);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel_Bottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGoodsSell";
            this.ShowInTaskbar = false;
            this.Text = "商品销售";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGoodsSell_FormClosing);
            this.Load += new System.EventHandler(this.FormGoodsSell_Load);
            this.Resize += new System.EventHandler(this.FormGoodsSell_Resize);
            this.alLuckToolStrip1.ResumeLayout(false);
            this.alLuckToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label_Code;
        /// <summary>
        /// The column order is relied on by index: ColumnCount - 3, - 2 and - 1 in CellEndEdit and
        /// visding, and the last column in FormGoodsSell_Resize.
        /// </summary>
        public myDataGrid dataGridView1;
        private System.Windows.Forms.Label label_TotalNum;
        private System.Windows.Forms.Label label_TotalMon;
        private AlSkin.AlControl.AlLuckToolStrip alLuckToolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Select;
        private System.Windows.Forms.ToolStripButton toolStripButton_Del;
        private System.Windows.Forms.ToolStripButton toolStripButton_Keep;
        private System.Windows.Forms.TextBox textBox_GoodsCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Holds the paid amount: label_TotalMon_TextChanged overwrites it with the total, and
        /// button3_Click parses it with decimal.Parse when saving.
        /// </summary>
        private MyNumberTextBox myNumberTextBox_Pay;
        private System.Windows.Forms.Label label_Pay;
        private System.Windows.Forms.Label label_Title;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.ToolStripButton toolStripButton_Excel;
        private System.Windows.Forms.ToolStripButton toolStripButton_Print;
        private System.Windows.Forms.TextBox textBox_Remark;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Band;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Money;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ComboBox comboBox_Staff;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.ComboBox comboBox_Member;
    }
}
