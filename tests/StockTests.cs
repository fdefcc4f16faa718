/*
 * Exercises the stock pages: other in and out slips, their query and statistics pages, stock
 * counting and the gain/loss report. Slips are entered in two ways. FormGoods_PeriodAdd is driven
 * through Scan, Pick and EditNumber, which work its controls. Slip writes straight through the DAL
 * on fixed dates, so the date-range pages have known input. Checks read stock through
 * GoodsStock.StockNumber and the rows in Period, GoodsPeriod, StockChange and Inventory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ConsoleApplication1;
using SqlDAL;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// Stock: other in/out slips (其它入库单/其它出库单), their query and statistics pages,
    /// stocktaking (盘点录入) and the gain/loss report (盘点亏盈表).
    /// </summary>
    public class StockTests
    {
        public StockTests()
        {
            Db.Fresh();
            Ui.Reset();
            Program.CurrMaster = new SqlDAL.Master().GetModel("admin");
            // Number_Neg and Company are static, so they are reset here to keep settings from
            // other tests out.
            SystemArguments.Number_Neg = false;
            SystemArguments.Company = "";
        }

        /// <summary>
        /// Values of one column in grid order, not sorted, so assertions using it also fix the row
        /// order.
        /// </summary>
        static List<object> Col(Form f, string grid, string col) { return Grid(f, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[col].Value).ToList(); }
        static int Stock(int id) { return new GoodsStock().StockNumber(id); }

        /// <summary>
        /// With the default -1 no GoodsStock row is added; A1 in the first test gets its stock from
        /// the in-slip alone. Any value from 0 up adds a row with that count.
        /// </summary>
        static int Goods(string code, int stock = -1)
        {
            new Goods().Add(new GoodsInfo(code, 10m, "个", "商品" + code, "", 0, 0, "", "", "", 5m, false, ""), new Hashtable());
            int id = (int)Db.V("select ID from Goods where Code=?", code);
            if (stock >= 0)
                Db.Q("insert into GoodsStock (GoodsID,[Number]) values (?,?)", id, stock);
            return id;
        }

        /// <summary>Types a code into the barcode box and presses Enter.</summary>
        static void Scan(Form page, string code)
        {
            Ui.Get<TextBox>(page, "textBox_GoodsCode").Text = code;
            // The stock pages handle Enter in textBox_GoodsCode_KeyPress, a different handler from
            // the sales page's.
            Ui.Call(page, "textBox_GoodsCode_KeyPress", null, new KeyPressEventArgs('\r'));
        }

        /// <summary>选择商品: chooses the goods with these codes in the picker.</summary>
        static void Pick(Form page, params string[] codes)
        {
            // This handler is set up before the select button is pressed. It clears the picker
            // grid's selection, selects only the rows whose code is listed and clicks OK.
            Ui.OnDialog(f =>
            {
                DataGridView g = Grid(f);
                g.ClearSelection();
                foreach (DataGridViewRow r in g.Rows)
                    r.Selected = codes.Contains(r.Cells["Column_Code"].Value.ToString());
                Click(f, "button_OK");
            });
            Tool(page, "toolStripButton_Select");
        }

        /// <summary>Edits a quantity cell as the user does (begin edit, type, end edit).</summary>
        static void EditNumber(Form page, int row, string text)
        {
            // Going through BeginEdit, the editing control and EndEdit lets the grid's own
            // end-of-edit checks run, such as the stock check in the out-slip test.
            DataGridView g = Grid(page);
            g.CurrentCell = g.Rows[row].Cells["Column_Number"];
            g.BeginEdit(true);
            g.EditingControl.Text = text;
            g.EndEdit();
        }

        // ---- 其它入库单 / 其它出库单 ----

        [Fact]
        public void An_in_slip_and_an_out_slip_move_the_stock()
        {
            int a = Goods("A1"), b = Goods("B1", 4);
            var page = Ui.Show(new FormGoods_PeriodAdd(true));
            Assert.Equal("其它入库单", page.Text);
            // A1 is picked and then scanned, making 2, and B1 is picked once, for 3 in all. Saving
            // takes A1 from no stock to 2 and B1 from 4 to 5, stores type 0 and empties the grid.
            Pick(page, "A1", "B1");
            Scan(page, "A1");
            Ui.Get<TextBox>(page, "textBox_Remark").Text = "赠品";
            string code = Ui.Get<Label>(page, "label_Code").Text;
            Tool(page, "toolStripButton_Keep");
            Assert.Contains("保存成功", Ui.Messages);
            Assert.Equal(0, Grid(page).Rows.Count);
            Assert.Equal(2, Stock(a));
            Assert.Equal(5, Stock(b));
            var slip = Db.Q("select * from Period where Code=?", code).Rows[0];
            Assert.Equal(new object[] { 0, 3, "赠品" }, new[] { slip["Type"], slip["TotalNumber"], slip["Remark"] });
            Assert.Equal(2, (int)Db.V("select [Number] from GoodsPeriod where Code=? and GoodsID=?", code, a));

            var outPage = Ui.Show(new FormGoods_PeriodAdd(false));
            Assert.Equal("其它出库单", outPage.Text);
            Scan(outPage, "B1");
            // Taking 3 of B1 out leaves 2. The out-slip has type 1 and a StockChange row of type 4
            // holding -3.
            EditNumber(outPage, 0, "3");
            code = Ui.Get<Label>(outPage, "label_Code").Text;
            Tool(outPage, "toolStripButton_Keep");
            Assert.Equal(2, Stock(b));
            Assert.Equal(1, (int)Db.V("select Type from Period where Code=?", code));
            Assert.Equal(-3, (int)Db.V("select [Number] from StockChange where OrderCode=? and Type=4", code));
        }

        [Fact]
        public void Going_out_below_zero_is_refused_unless_Number_Neg_allows_it()
        {
            int a = Goods("A1", 1);
            Goods("B1");
            var page = Ui.Show(new FormGoods_PeriodAdd(false));
            // A1 has 1 in stock, so the second scan is refused. Picking A1 and B1 then refuses
            // both, since A1 is at its limit and B1 has no stock, with one message naming them.
            // Editing A1 to 2 is refused too, and the count stays 1.
            Scan(page, "A1");
            Scan(page, "A1");
            Assert.Equal("商品库存数量不足！", Ui.Messages.Last());
            Pick(page, "A1", "B1");
            Assert.Equal("产品：A1,B1 的库存不足未能添加。", Ui.Messages.Last());
            EditNumber(page, 0, "2");
            Assert.Equal("库存数量不足！", Ui.Messages.Last());
            Assert.Equal(new object[] { 1 }, Col(page, "dataGridView1", "Column_Number").Select(v => (object)int.Parse(v.ToString())));

            // With Number_Neg on, A1 is scanned to 2 and edited to 3; saving then takes its stock
            // from 1 to -2.
            SystemArguments.Number_Neg = true;
            Scan(page, "A1");
            EditNumber(page, 0, "3");
            Tool(page, "toolStripButton_Keep");
            Assert.Equal(-2, Stock(a));
        }

        [Fact]
        public void An_empty_slip_is_refused()
        {
            var page = Ui.Show(new FormGoods_PeriodAdd(true));
            Tool(page, "toolStripButton_Keep");
            Assert.Equal(new[] { "还未选择商品！" }, Ui.Messages);
            // Nothing is saved: Period stays empty.
            Assert.Equal(0L, Convert.ToInt64(Db.V("select count(*) from Period")));
        }

        // ---- 其它入库查询 / 其它入库统计 ----

        static void Slip(string code, string date, int type, params object[] lines)
        {
            var list = new List<GoodsPeriodInfo>();
            // lines holds pairs of goods id and count, both boxed ints; the slip total is the sum
            // of the counts.
            for (int i = 0; i < lines.Length; i += 2)
                list.Add(new GoodsPeriodInfo(code, (int)lines[i], (int)lines[i + 1]));
            Assert.True(new GoodsPeriod().Adds(new PeriodInfo(code, 1, "管理员", DateTime.Parse(date), list.Sum(l => l.Number), type, ""), list));
        }

        /// <summary>In-slips on 1, 10 and 20 March (the 10th with two goods) and an out-slip on the 10th.</summary>
        static int[] Slips()
        {
            int a = Goods("A1"), b = Goods("B1");
            Goods("C1");
            // Dates are fixed so that ranges can be chosen exactly. C1 has no movements and must
            // not show up in the statistics.
            Slip("I1", "2024-03-01 10:00", 0, a, 1);
            Slip("I2", "2024-03-10 09:00", 0, a, 2, b, 5);
            Slip("I3", "2024-03-20 18:30", 0, a, 4);
            Slip("O1", "2024-03-10 12:00", 1, a, 7);
            return new[] { a, b };
        }

        static void Range(Form page, string from, string to)
        {
            Ui.Get<DateTimePicker>(page, "dateTimePicker1").Value = DateTime.Parse(from);
            Ui.Get<DateTimePicker>(page, "dateTimePicker2").Value = DateTime.Parse(to);
            Tool(page, "toolStripButton_Add");
        }

        [Fact]
        public void The_slip_query_lists_the_slips_of_its_type_in_the_date_range_with_their_lines()
        {
            Slips();
            var page = Ui.Show(new FormPeriod(0));
            Assert.Equal("其它入库查询", page.Text);
            // The 10th to the 20th lists I2 and I3. I3, at 18:30 on the 20th, shows that the end
            // date covers the whole day, and the total is 2 + 5 + 4 = 11.
            Range(page, "2024-03-10", "2024-03-20");
            Assert.Equal(new object[] { "I2", "I3" }, Col(page, "dataGridView1", "Column_Code"));
            Assert.Equal("总计数量：11", Ui.Get<Label>(page, "label_TotalNumber").Text);

            DataGridView g = Grid(page);
            g.CurrentCell = g.Rows[0].Cells["Column_Code"];
            // Clicking the first row, I2, lists its lines: A1 2 and B1 5.
            Ui.Call(page, "dataGridView1_CellClick", null, new DataGridViewCellEventArgs(1, 0));
            Assert.Equal(new object[] { "A1", "B1" }, Col(page, "dataGridView2", "Column_GoodsCode"));
            Assert.Equal(new object[] { 2, 5 }, Col(page, "dataGridView2", "Column_GoodsNumber"));

            // The code filter 3 narrows the same range to I3.
            Ui.Get<TextBox>(page, "textBox_Code").Text = "3";
            Tool(page, "toolStripButton_Add");
            Assert.Equal(new object[] { "I3" }, Col(page, "dataGridView1", "Column_Code"));

            page = Ui.Show(new FormPeriod(1));
            Assert.Equal("其它出库查询", page.Text);
            // A one-day range on the 10th finds the out-slip O1 at noon.
            Range(page, "2024-03-10", "2024-03-10");
            Assert.Equal(new object[] { "O1" }, Col(page, "dataGridView1", "Column_Code"));
        }

        [Fact]
        public void The_statistics_sum_each_goods_over_the_date_range_with_the_movements_behind_it()
        {
            int a = Slips()[0];
            var page = Ui.Show(new FormGoodsPeriod(0));
            Assert.Equal("其它入库统计", page.Text);
            // From the 10th to the 20th, A1 sums 2 + 4 = 6 and B1 sums 5; I1 on the 1st and the
            // out-slip are left out.
            Range(page, "2024-03-10", "2024-03-20");
            Assert.Equal(new object[] { "A1", "B1" }, Col(page, "dataGridView1", "Column_Code"));
            Assert.Equal(new object[] { 6, 5 }, Col(page, "dataGridView1", "Column_Total").Select(v => (object)Convert.ToInt32(v)));

            DataGridView g = Grid(page);
            g.CurrentCell = g.Rows[0].Cells["Column_Code"];
            Ui.Call(page, "dataGridView1_CellClick", null, new DataGridViewCellEventArgs(1, 0));
            // Clicking A1 lists the in-slips behind its total: I2 and I3.
            Assert.Equal(new object[] { "I2", "I3" }, Col(page, "dataGridView2", "Column_OrderCode"));

            page = Ui.Show(new FormGoodsPeriod(1));
            Assert.Equal("其它出库统计", page.Text);
            Range(page, "2024-03-01", "2024-03-31");
            Assert.Equal(new object[] { "A1" }, Col(page, "dataGridView1", "Column_Code"));
            // The out statistics for all of March show only A1, with the 7 of O1.
            Assert.Equal(7, Convert.ToInt32(Grid(page).Rows[0].Cells["Column_Total"].Value));
        }

        // ---- 盘点录入 / 盘点亏盈表 ----

        [Fact]
        public void A_count_entered_twice_for_one_goods_adds_up()
        {
            int a = Goods("A1");
            var page = Ui.Show(new FormInventoryAdd());
            Assert.Equal("盘点录入", page.Text);
            // Pick and scan make 2 for the first save, then a scan edited to 3 is saved; the
            // counts are kept in one Inventory row holding 2 + 3 = 5.
            Pick(page, "A1");
            Scan(page, "A1");
            Tool(page, "toolStripButton_Keep");
            Assert.Contains("保存成功", Ui.Messages);
            Scan(page, "A1");
            EditNumber(page, 0, "3");
            Tool(page, "toolStripButton_Keep");
            Assert.Equal(5, (int)Db.V("select [Number] from Inventory where GoodsID=?", a));
            Assert.Equal(1L, Convert.ToInt64(Db.V("select count(*) from Inventory")));
        }

        [Fact]
        public void The_gain_loss_report_shows_the_difference_turns_the_count_into_stock_and_clears_it()
        {
            int a = Goods("A1", 10), b = Goods("B1", 3);
            // A1 has 10 in stock and a count of 8, while B1 has 3 and no count entry. B1's counted
            // number is taken as 0, giving surpluses of 2 and 3.
            new Inventory().Adds(new List<InventoryInfo> { new InventoryInfo(a, "A1", "商品A1", 1, "管理员", 8) });
            var page = Ui.Show(new FormGoodsInventory());
            Assert.Equal("盘点亏盈表", page.Text);
            Assert.Equal(new object[] { "2", "3" }, Col(page, "dataGridView1", "Column_Surplus"));

            // Converting sets stock to the counted numbers, A1 to 8 and B1 to 0, and both
            // surpluses become 0.
            Tool(page, "toolStripButton_Add");
            Assert.Equal("商品盘点单已成功转换为库存！", Ui.Messages.Last());
            Assert.Equal(8, Stock(a));
            Assert.Equal(0, Stock(b));
            Assert.Equal(new object[] { "0", "0" }, Col(page, "dataGridView1", "Column_Surplus"));

            // Answering No keeps the count row; answering Yes deletes it, and the counted numbers
            // on the page become 0.
            Ui.Answer = DialogResult.No;
            Tool(page, "toolStripButton_Edit");
            Assert.Equal(1L, Convert.ToInt64(Db.V("select count(*) from Inventory")));
            Ui.Answer = DialogResult.Yes;
            Tool(page, "toolStripButton_Edit");
            Assert.Equal(0L, Convert.ToInt64(Db.V("select count(*) from Inventory")));
            Assert.Equal(new object[] { 0, 0 }, Col(page, "dataGridView1", "Column_InvNumber").Select(v => (object)Convert.ToInt32(v)));
        }
    }
}
