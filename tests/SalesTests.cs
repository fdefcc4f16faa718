/*
 * Drives the sales, return, receipt and report forms as a user would, then checks the rows each
 * action leaves in SellLog, GoodsSell, GoodsStock, Member, ReceivablesDetail and SummaryLog. The
 * constructor rebuilds what every test shares: an admin login, one staff member, two customers and
 * two goods with known prices and stock. Scan and Save feed a FormGoodsSell or FormReturnSell
 * through its controls. Slip writes slips straight through the DAL with a chosen date, so the
 * report pages have known input. SalesReportTests also builds this class to reuse its setup and
 * helpers.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ConsoleApplication1;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using SqlDAL;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// Sales: the sales and return slips, receipts, their statistics and query pages, printing a slip
    /// on the stand-in printer and exporting to .xls.
    /// </summary>
    public class SalesTests : IDisposable
    {
        /// <summary>
        /// Database ids set once in the constructor. g1 costs 12.5 with 10 in stock and g2 costs 8
        /// with 5 in stock; the expected totals below are worked from these.
        /// </summary>
        internal readonly int staff, member, other, g1, g2;

        public SalesTests()
        {
            // Db.Fresh and Ui.Reset run before the login and system arguments are loaded and
            // before any rows are added.
            Db.Fresh();
            Ui.Reset();
            Program.CurrMaster = new SqlDAL.Master().GetModel("admin");
            SystemArguments.Load();
            new Staff().Add(new StaffInfo("", "小李", "", 0, ""));
            // The staff id is looked up by name, because Add is given no id.
            staff = (int)Db.V("select ID from Staff where Name='小李'");
            member = Member("C01", "王五");
            other = Member("C02", "赵六");
            g1 = Goods("G01", "毛巾", 12.5m, 10);
            g2 = Goods("G02", "牙刷", 8m, 5);
        }

        /// <summary>
        /// Number_Neg is static and one test turns it on, so it is switched back off here to keep
        /// later tests refusing out-of-stock goods.
        /// </summary>
        public void Dispose() { SystemArguments.Number_Neg = false; }

        internal static int Member(string code, string name)
        {
            // Returns the new customer's id, looked up by code, so codes must be unique within a
            // test.
            new Member().Add(new MemberInfo(code, name, "", 0, new DateTime(1990, 5, 6), false), new Hashtable());
            return (int)Db.V("select ID from Member where Code=?", code);
        }

        internal static int Goods(string code, string name, decimal price, int stock)
        {
            // Goods are inserted with plain SQL, with unit 条 and purchase price 1; the unit is
            // checked later on the shown slip and in the export. The stock row is inserted
            // separately with the given count.
            SQLTJ.sql_load("insert into Goods (Code,Name,Unit,Price,PurPrice) values (?,?,'条',?,1)", CommandType.Text, code, name, price);
            int id = (int)Db.V("select ID from Goods where Code=?", code);
            SQLTJ.sql_load("insert into GoodsStock (GoodsID,[Number]) values (?,?)", CommandType.Text, id, stock);
            return id;
        }

        internal static int Stock(int goods) { return (int)Db.V("select [Number] from GoodsStock where GoodsID=?", goods); }
        internal static decimal Balance(int id) { return (decimal)Db.V("select Balance from Member where ID=?", id); }

        /// <summary>Types a goods code into the barcode box and presses Enter.</summary>
        internal static void Scan(Form page, string code)
        {
            Ui.Get<TextBox>(page, "textBox_GoodsCode").Text = code;
            // The sender is null here; the remark test passes the remark box instead.
            Ui.Call(page, "textBox1_KeyPress", null, new KeyPressEventArgs('\r'));
        }

        /// <summary>Fills staff, customer and amount paid on a slip and saves it; returns its code.</summary>
        internal string Save(FormGoodsSell page, int customer, string pay)
        {
            // Staff and customer are chosen by id through SelectedValue, and the payment is typed
            // as text.
            Ui.Get<ComboBox>(page, "comboBox_Staff").SelectedValue = staff;
            Ui.Get<ComboBox>(page, "comboBox_Member").SelectedValue = customer;
            Ui.Get<TextBox>(page, "myNumberTextBox_Pay").Text = pay;
            // The code is read before saving, because the page starts over once a slip is saved,
            // as the emptied grid after a save shows.
            string code = Ui.Get<Label>(page, "label_Code").Text;
            Tool(page, "toolStripButton_Keep");
            return code;
        }

        /// <summary>A slip saved through the DAL on a given date (type 0 sale, 1 return).</summary>
        internal void Slip(string code, DateTime when, int type, int customer, decimal paid, params object[] lines)
        {
            // lines holds triples of goods id (int), count (int) and money (decimal). The casts
            // throw if a caller passes 25 instead of 25m, and a count of zero would divide by
            // zero. For g1, 2, 25m the unit price is 25 / 2 = 12.5.
            List<GoodsSellInfo> list = new List<GoodsSellInfo>();
            int number = 0; decimal money = 0;
            for (int i = 0; i < lines.Length; i += 3)
            {
                int n = (int)lines[i + 1]; decimal m = (decimal)lines[i + 2];
                list.Add(new GoodsSellInfo(code, (int)lines[i], m / n, n, m, false));
                number += n; money += m;
            }
            // The slip counts as settled only when paid equals the summed money, so S2 (8 paid on
            // 8) is settled while a slip paid 0 is not. Adds must return true or the test fails
            // here.
            Assert.True(new GoodsSell().Adds(new SellLogInfo(code, staff, "小李", 1, "admin", when, number, money, type, customer, "", paid, paid == money), list));
        }

        // ---- 商品销售 ----

        [Fact]
        public void Sale_lowers_stock_raises_the_balance_by_the_unpaid_part_and_keeps_slip_and_lines()
        {
            FormGoodsSell page = Ui.Show(new FormGoodsSell());
            Scan(page, "G01"); Scan(page, "G01"); Scan(page, "G02");
            // The expected total of three items shows that Enter in the remark box adds no goods
            // line.
            Ui.Call(page, "textBox1_KeyPress", Ui.Get<TextBox>(page, "textBox_Remark"), new KeyPressEventArgs('\r')); // Enter in the remark
            // Two G01 at 12.5 and one G02 at 8 make 33; paying 20 leaves 13 unpaid, which goes
            // onto the customer's balance. Stock falls from 10 to 8 and from 5 to 4, and IsSquare
            // stays false.
            string code = Save(page, member, "20");

            Assert.Contains("保存成功！", Ui.Messages);
            var log = Db.Q("select * from SellLog where Code=?", code).Rows[0];
            Assert.Equal("小李", log["StaffName"]);
            Assert.Equal(0, log["Type"]);
            Assert.Equal(3, log["TotalNumber"]);
            Assert.Equal(33m, log["TotalMoney"]);
            Assert.Equal(20m, log["PayMoney"]);
            Assert.Equal(false, log["IsSquare"]);
            Assert.Equal(2, Db.V("select [Number] from GoodsSell where Code=? and GoodsID=?", code, g1));
            Assert.Equal(25m, Db.V("select [Money] from GoodsSell where Code=? and GoodsID=?", code, g1));
            Assert.Equal(8, Stock(g1));
            Assert.Equal(4, Stock(g2));
            Assert.Equal(13m, Balance(member));
            Assert.Equal("商品销售；订单号码：" + code, Db.V("select Content from SummaryLog order by ID desc"));
            // After a save the grid is emptied for the next slip.
            Assert.Empty(Ui.Get<DataGridView>(page, "dataGridView1").Rows.Cast<DataGridViewRow>());
        }

        [Fact]
        public void Sale_saved_again_after_a_failed_save_stores_each_line_once()
        {
            FormGoodsSell page = Ui.Show(new FormGoodsSell());
            Scan(page, "G01"); Scan(page, "G02");
            // The first save runs under Db.Failing for GoodsSell; the second save must then write
            // the two lines exactly once, not once per attempt.
            Db.Failing("GoodsSell", () => Save(page, member, "0"));
            string code = Save(page, member, "0");
            Assert.Equal(2, Db.Q("select * from GoodsSell where Code=?", code).Rows.Count);
        }

        [Fact]
        public void Sale_refuses_goods_out_of_stock_unless_Number_Neg_allows_it()
        {
            Goods("G03", "肥皂", 3m, 0);
            FormGoodsSell page = Ui.Show(new FormGoodsSell());
            DataGridView grid = Ui.Get<DataGridView>(page, "dataGridView1");
            // G03 has no stock, so scanning it is refused with one message and no row.
            Scan(page, "G03");
            Assert.Equal(new[] { "商品库存数量不足！" }, Ui.Messages);
            Assert.Equal(0, grid.Rows.Count);
            // Six scans of G02 against a stock of 5 stop at a count of 5.
            Scan(page, "G02"); Scan(page, "G02"); Scan(page, "G02"); Scan(page, "G02"); Scan(page, "G02"); Scan(page, "G02");
            Assert.Equal(5, grid.Rows[0].Cells["Column_Number"].Value);

            // With Number_Neg on, the same G03 is accepted, and saving one takes its stock from 0
            // to -1.
            SystemArguments.Number_Neg = true;
            Scan(page, "G03");
            Assert.Equal(2, grid.Rows.Count);
            Save(page, member, "0");
            Assert.Equal(-1, Stock((int)Db.V("select ID from Goods where Code='G03'")));
        }

        [Fact]
        public void Sale_without_customer_or_staff_is_refused_with_its_message()
        {
            FormGoodsSell page = Ui.Show(new FormGoodsSell());
            // Three pages, each missing one thing in turn: no goods, then no customers at all,
            // then no staff. A customer is added back before the third page so that the customer
            // check passes. The messages must come in that order, and no slip is written.
            Tool(page, "toolStripButton_Keep");
            SQLTJ.sql_load("delete from Member");
            page = Ui.Show(new FormGoodsSell());
            Scan(page, "G01");
            Tool(page, "toolStripButton_Keep");
            Member("C03", "钱七");
            SQLTJ.sql_load("delete from Staff");
            page = Ui.Show(new FormGoodsSell());
            Scan(page, "G01");
            Tool(page, "toolStripButton_Keep");
            Assert.Equal(new[] { "请添加商品！", "请选择客户！", "请选择员工！" }, Ui.Messages);
            Assert.Equal(0L, Convert.ToInt64(Db.V("select count(*) from SellLog")));
        }

        [Fact]
        public void Sale_is_shown_again_read_only_from_its_code()
        {
            FormGoodsSell page = Ui.Show(new FormGoodsSell());
            Scan(page, "G01"); Scan(page, "G01");
            string code = Save(page, member, "25");

            // Opening by code rebuilds the saved slip. The money cell carries a leading currency
            // sign, which Substring(1) removes before parsing, and the keep button is disabled.
            FormGoodsSell view = Ui.Show(new FormGoodsSell(code));
            DataGridViewRow row = Ui.Get<DataGridView>(view, "dataGridView1").Rows[0];
            Assert.Equal("条", row.Cells["Column_Unit"].Value);
            Assert.Equal(2, row.Cells["Column_Number"].Value);
            Assert.Equal(25m, decimal.Parse(row.Cells["Column_Money"].Value.ToString().Substring(1)));
            Assert.Equal(code, Ui.Get<Label>(view, "label_Code").Text);
            Assert.Equal(staff, Ui.Get<ComboBox>(view, "comboBox_Staff").SelectedValue);
            Assert.Equal(member, Ui.Get<ComboBox>(view, "comboBox_Member").SelectedValue);
            Assert.False(Ui.Get<ToolStripButton>(view, "toolStripButton_Keep").Enabled);
        }

        // ---- 销售退货 ----

        [Fact]
        public void Return_brings_stock_back_and_lowers_the_balance_by_the_refund_without_a_stock_limit()
        {
            Goods("G03", "肥皂", 3m, 0);
            FormReturnSell page = Ui.Show(new FormReturnSell());
            Assert.Equal("销售退货", page.Text);
            // Returns are not limited by stock: G03, with 0 in stock, is accepted. The total is 3
            // + 12.5 = 15.5, and the code starts with T.
            Scan(page, "G03"); Scan(page, "G01");
            string code = Save(page, member, "15.5");

            Assert.Equal(new[] { "保存成功！" }, Ui.Messages);
            Assert.StartsWith("T", code);
            var log = Db.Q("select * from SellLog where Code=?", code).Rows[0];
            Assert.Equal(1, log["Type"]);
            Assert.Equal(15.5m, log["TotalMoney"]);
            // Stock rises, G03 from 0 to 1 and G01 from 10 to 11, while the line is stored with a
            // count of -1 and the balance falls by the 15.5 refund to -15.5.
            Assert.Equal(1, Stock((int)Db.V("select ID from Goods where Code='G03'")));
            Assert.Equal(11, Stock(g1));
            Assert.Equal(-1, Db.V("select [Number] from GoodsSell where Code=? and GoodsID=?", code, g1));
            Assert.Equal(-15.5m, Balance(member));
            Assert.Equal("销售退货；订单号码：" + code, Db.V("select Content from SummaryLog order by ID desc"));

            FormReturnSell view = Ui.Show(new FormReturnSell(code));
            Assert.Equal("销售退货", view.Text);
            Assert.Equal(2, Ui.Get<DataGridView>(view, "dataGridView1").Rows.Count);
        }

        // ---- 商品销售统计 / 商品退货统计 ----

        [Fact]
        public void Goods_statistics_sum_the_slips_of_the_type_in_the_date_range_and_list_their_lines()
        {
            // In the default range, G01 sums S1 and S2 to 3 items and 25 + 12 = 37. S3, forty days
            // back, and the return T1 are left out, so only G01 and G02 have rows.
            Slip("S1", DateTime.Now.AddDays(-2), 0, member, 0m, g1, 2, 25m, g2, 1, 8m);
            Slip("S2", DateTime.Now, 0, other, 0m, g1, 1, 12m);
            Slip("S3", DateTime.Now.AddDays(-40), 0, member, 0m, g1, 5, 60m);
            Slip("T1", DateTime.Now, 1, member, 0m, g1, 4, 50m);

            FormReportGoodsSell page = Ui.Show(new FormReportGoodsSell(0));
            Assert.Equal("商品销售统计", page.Text);
            DataGridView grid = Ui.Get<DataGridView>(page, "dataGridView1");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Column_GoodsCode"].Value == "G01");
            Assert.Equal(3, Convert.ToInt32(row.Cells["Column_Number"].Value));
            // Trailing zeros and the point are trimmed, so an amount formatted as ￥37.00 compares
            // as ￥37; this comparison only suits amounts whose whole part does not end in 0.
            Assert.Equal("￥37", row.Cells["Column_Money"].Value.ToString().TrimEnd('0').TrimEnd('.'));
            Assert.Equal(2, grid.Rows.Count);

            grid.CurrentCell = row.Cells["Column_GoodsCode"];
            // Clicking the G01 row is expected to list, in the second grid, the slips that contain
            // it: S1 and S2.
            Ui.Call(page, "dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(1, row.Index));
            Assert.Equal(new[] { "S1", "S2" }, Ui.Get<DataGridView>(page, "dataGridView2").Rows.Cast<DataGridViewRow>()
                .Select(r => (string)r.Cells["Column_Code"].Value).OrderBy(c => c));

            FormReportGoodsSell returns = Ui.Show(new FormReportGoodsSell(1));
            Assert.Equal("商品退货统计", returns.Text);
            // The returns page shows T1's four G01 as -4.
            Assert.Equal(-4, Convert.ToInt32(Ui.Get<DataGridView>(returns, "dataGridView1").Rows[0].Cells["Column_Number"].Value));
        }

        // ---- 收款单 / 收款流水查询 ----

        [Fact]
        public void Receipt_settles_the_ticked_slip_and_lowers_the_balance()
        {
            FormGoodsSell sale = Ui.Show(new FormGoodsSell());
            Scan(sale, "G01"); Scan(sale, "G02");
            // 12.5 + 8 = 20.5 with 10 paid leaves a balance of 10.5.
            string code = Save(sale, member, "10");
            Assert.Equal(10.5m, Balance(member));

            FormReceivables page = Ui.Show(new FormReceivables());
            Assert.Equal("收款单", page.Text);
            Ui.Get<ComboBox>(page, "comboBox_Member").SelectedValue = member;
            DataGridView grid = Ui.Get<DataGridView>(page, "myDataGrid_Sell");
            // The receipt page lists this customer's one unsettled slip.
            Assert.Equal(code, grid.Rows.Cast<DataGridViewRow>().Single().Cells["Column_Code"].Value);
            grid.Rows[0].Cells["Column_Check"].Value = true;
            // Paying the full 10.5 against the ticked slip settles it. The balance goes back to 0,
            // IsSquare becomes true and PayMoney becomes 10 + 10.5 = 20.5. A receipt detail of
            // 10.5 is written, and the slip leaves the list.
            Ui.Get<TextBox>(page, "myNumberTextBox_Money").Text = "10.5";
            Click(page, "alButton1");

            Assert.Contains("结算成功！", Ui.Messages);
            Assert.Equal(0m, Balance(member));
            Assert.Equal(true, Db.V("select IsSquare from SellLog where Code=?", code));
            Assert.Equal(20.5m, Db.V("select PayMoney from SellLog where Code=?", code));
            Assert.Equal(10.5m, Db.V("select [Money] from ReceivablesDetail where OrderCode=? order by ID desc", code));
            Assert.Equal(0, grid.Rows.Count);
        }

        [Fact]
        public void Receipts_report_lists_the_customers_receipts_in_the_range_and_the_slips_each_settled()
        {
            Slip("S1", DateTime.Now, 0, member, 0m, g1, 2, 25m);
            // Three receipts: F1 today for member, settling 20 of S1; F0 for member forty days
            // back; and F2 today for the other customer.
            new Receivables().Add(new ReceivablesInfo(member, 1, 20m, DateTime.Now, "F1"), new List<ReceivablesDetailInfo> { new ReceivablesDetailInfo("S1", "F1", 20m) }, false, 20m);
            new Receivables().Add(new ReceivablesInfo(member, 1, 5m, DateTime.Now.AddDays(-40), "F0"), new List<ReceivablesDetailInfo>(), false, 5m);
            new Receivables().Add(new ReceivablesInfo(other, 1, 7m, DateTime.Now, "F2"), new List<ReceivablesDetailInfo>(), false, 7m);

            FormReportReceivables page = Ui.Show(new FormReportReceivables());
            Assert.Equal("收款流水查询", page.Text);
            DataGridView grid = Ui.Get<DataGridView>(page, "dataGridView1");
            // The default range shows F1 and F2; filtering on member leaves F1 alone.
            Assert.Equal(new[] { "F1", "F2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Column_Code"].Value).OrderBy(c => c));
            Ui.Get<ComboBox>(page, "comboBox_Member").SelectedValue = member;
            Tool(page, "toolStripButton_Add");
            Assert.Equal("F1", grid.Rows.Cast<DataGridViewRow>().Single().Cells["Column_Code"].Value);
            Assert.Equal("王五", grid.Rows[0].Cells["Column_Member"].Value);

            grid.CurrentCell = grid.Rows[0].Cells["Column_Code"];
            // Clicking F1 lists the slip it settled, with the paid amount shown after a currency
            // sign.
            Ui.Call(page, "dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(0, 0));
            DataGridViewRow slip = Ui.Get<DataGridView>(page, "dataGridView2").Rows.Cast<DataGridViewRow>().Single();
            Assert.Equal("S1", slip.Cells["Column_OrderCode"].Value);
            Assert.Equal(20m, decimal.Parse(slip.Cells["Column_PayMoney"].Value.ToString().Substring(1)));
        }

        // ---- 打印 / 导出 ----

        [Fact]
        public void Slip_printed_from_the_preview_comes_out_of_the_printer_queue_as_a_PDF()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // The start is taken a second early, so a PDF stamped in the same second still counts;
            // files written before it, such as those from earlier runs, are ignored.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Func<bool> printed = () => Directory.Exists(dir) && Directory.GetFiles(dir, "*.pdf").Any(f => File.GetLastWriteTime(f) >= start);
            FormGoodsSell page = Ui.Show(new FormGoodsSell());
            Scan(page, "G01"); Scan(page, "G02");
            bool previewed = false;
            // This handler checks that the form is a FormPrint and waits until ExportPrint._rows
            // is above zero. It then presses the preview's print button and closes it; previewed
            // is asserted after the page's print button returns.
            Ui.OnDialog(d =>
            {
                previewed = d is FormPrint;
                WaitFor(() => ExportPrint._rows > 0);
                Tool(d, "toolStripButton_Print");
                d.Close();
            });
            Tool(page, "toolStripButton_Print");
            Assert.True(previewed);
            // The test passes only where printing leaves a .pdf in the user's PDF folder.
            Assert.True(WaitFor(printed, 60), "no PDF in " + dir);
        }

        [Fact]
        public void Slip_exported_to_xls_holds_its_header_and_lines()
        {
            string file = Path.Combine(Environment.CurrentDirectory, "slip.xls");
            FormGoodsSell page = Ui.Show(new FormGoodsSell());
            Scan(page, "G01"); Scan(page, "G01"); Scan(page, "G02");
            Ui.Get<ComboBox>(page, "comboBox_Member").SelectedValue = member;
            SaveAs(file); SaveAs(file + ".asked-again.xls"); // the page's own dialog decides
            Tool(page, "toolStripButton_Excel");
            Assert.Contains("导出成功！", Ui.Messages);

            ISheet sheet;
            using (FileStream fs = File.OpenRead(file)) sheet = new HSSFWorkbook(fs).GetSheetAt(0);
            List<string> text = new List<string>();
            // Each row becomes its cell texts joined with |, and null rows become empty strings,
            // so header and line rows can be matched by prefix.
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                text.Add(sheet.GetRow(r) == null ? "" : string.Join("|", sheet.GetRow(r).Cells.Select(c => c.ToString())));
            Assert.Equal("商品销售", sheet.SheetName);
            Assert.Contains(text, t => t.Contains("会  员：王五"));
            Assert.Contains(text, t => t.StartsWith("名  称|货  号|单  位|"));
            // Two G01 and one G02 make 3 items worth 33 in the totals row.
            Assert.Contains(text, t => t.StartsWith("毛巾|G01|条|2|"));
            Assert.Contains(text, t => t.StartsWith("牙刷|G02|条|1|"));
            Assert.Contains(text, t => t.StartsWith("数量合计：3      金额合计：33"));
        }
    }
}
