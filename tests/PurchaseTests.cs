/*
 * Exercises the purchase pages against a fresh database: entering purchases and returns with
 * attached charges, reopening saved slips, and the slip query and statistics pages. It also covers
 * supplier and partner payments, the payments report, printing, Excel export and the stock rules.
 * Helpers seed suppliers, goods and slips through the DAL and read results back with raw SQL
 * through Db.V and Db.Q. Modal dialogs such as the goods picker, the charges dialog and slip
 * viewers are scripted with Ui.OnDialog before the action that opens them. Look hands back a
 * getter whose value is filled in when the dialog runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConsoleApplication1;
using SqlDAL;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// Purchases: 采购进货 with its attached charges, 采购退货, the slip query and statistics pages,
    /// 付款单 and 付款流水查询.
    /// </summary>
    public class PurchaseTests
    {
        /// <summary>
        /// SystemArguments is static, so the options each test relies on are set here: negative
        /// stock off, purchase price editable, empty company name. This keeps a test that changes
        /// them from affecting the next one.
        /// </summary>
        public PurchaseTests()
        {
            Db.Fresh();
            Ui.Reset();
            Program.CurrMaster = new SqlDAL.Master().GetModel("admin");
            SystemArguments.Number_Neg = false;
            SystemArguments.PurPrice_Mod = true;
            SystemArguments.Company = "";
        }

        /// <summary>
        /// Assert.Equal compares exact CLR types, so the expected values below are written as int
        /// for count-free integer columns and as decimal for money columns.
        /// </summary>
        static object V(string sql, params object[] args) { return Db.V(sql, args); }

        static int Supply(string name)
        {
            // The supplier starts with a zero balance, and its generated ID is found by name, so
            // supplier names must be unique within a test.
            new Supply().Add(new SupplyInfo(name, "", "", "", "", "", 0), new Hashtable());
            return (int)V("select ID from Supply where Name=?", name);
        }

        static int Goods(string code, decimal purPrice)
        {
            // Every item sells at 20, uses the given purchase price, and is looked up by code, so
            // codes must be unique.
            new Goods().Add(new GoodsInfo(code, 20m, "个", "商品" + code, "", 0, 0, "", "", "", purPrice, false, ""), new Hashtable());
            return (int)V("select ID from Goods where Code=?", code);
        }

        /// <summary>A slip saved through the DAL (type 0 purchase, 1 return).</summary>
        static void Slip(string code, int supply, int goods, int number, decimal price, decimal pay, int type = 0)
        {
            // The total is number times price, and the slip counts as settled only when pay equals
            // that total. For example, 2 at 5 with 4 paid gives a total of 10, 6 still owed, and
            // IsSquare false.
            Assert.True(new GoodsDeposit().Adds(new DepositInfo(code, supply, 1, "管理员", DateTime.Now, number, number * price, type, "", pay, pay == number * price),
                new List<GoodsDepositInfo> { new GoodsDepositInfo(code, goods, price, number, number * price) }, new List<TalonInfo>()));
        }

        /// <summary>Picks goods by id in the goods picker the next time it opens.</summary>
        static void PickGoods(params int[] ids)
        {
            // Selects exactly the rows whose Column_id is among the ids, then confirms the picker.
            Ui.OnDialog(d =>
            {
                DataGridView g = Grid(d);
                g.ClearSelection();
                foreach (DataGridViewRow r in g.Rows)
                    r.Selected = ids.Contains(int.Parse(r.Cells["Column_id"].Value.ToString()));
                Click(d, "button_OK");
            });
        }

        static void TypeCode(Form f, string code)
        {
            Get<TextBox>(f, "textBox_GoodsCode").Text = code;
            // Pressing Enter in the code box is what adds a line or raises an existing line's
            // number by one.
            Ui.Call(f, "textBox1_KeyPress", f, new KeyPressEventArgs('\r'));
        }

        /// <summary>
        /// Holds the last dialog seen by Look so a test can check its type after the getter runs.
        /// </summary>
        static Form Dialog;
        /// <summary>Reads a value from the next modal dialog and closes it.</summary>
        static Func<object> Look(Func<Form, object> read)
        {
            object got = null;
            // The close sits in finally so a failing read still dismisses the modal dialog instead
            // of leaving it blocking the test.
            Ui.OnDialog(d => { Dialog = d; try { got = read(d); } finally { d.Close(); } });
            return () => got;
        }

        // ---- jobs ----

        [Fact]
        public void Purchase_with_an_attached_charge_raises_stock_and_the_unpaid_supplier_balance()
        {
            int s = Supply("甲厂");
            new BetUnit().Add(new BetUnitInfo("物流公司", "", "", "", "", "", 0), new Hashtable());
            int b = (int)V("select ID from BetUnit where Name=?", "物流公司");
            int a = Goods("A1", 5m), c = Goods("C1", 8m);
            FormSpin_RK f = Ui.Show(new FormSpin_RK());
            Assert.Equal("采购进货", f.Text);
            // The picker adds A1 and C1 once each, and typing A1 raises it to 2. The total is
            // therefore 2×5 + 1×8 = 18.
            PickGoods(a, c);
            Tool(f, "toolStripButton_Select");
            TypeCode(f, "A1");
            Assert.Equal("合计金额：￥18.00", Get<Label>(f, "label_TotalMon").Text);
            // Adds a 运费 charge of 30 with 10 paid; the partner created above is the only one
            // available.
            Ui.OnDialog(d =>
            {
                Get<TextBox>(d, "textBox_Name").Text = "运费";
                Get<TextBox>(d, "myNumberTextBox_Money").Text = "30";
                Get<TextBox>(d, "myNumberTextBox_Pay").Text = "10";
                Click(d, "button_Add");
                Click(d, "button_OK");
            });
            Tool(f, "toolStripButton_Extra");
            Get<TextBox>(f, "myNumberTextBox_Pay").Text = "10";
            string code = Get<Label>(f, "label_Code").Text;
            Tool(f, "toolStripButton_Keep");
            Assert.Equal("保存成功", Ui.Messages.Last());

            // Stock follows the lines (A1 2, C1 1). The supplier owes 18 − 10 = 8, because the
            // charge and its payment do not touch the supplier balance.
            Assert.Equal(2, V("select Number from GoodsStock where GoodsID=?", a));
            Assert.Equal(1, V("select Number from GoodsStock where GoodsID=?", c));
            Assert.Equal(8m, V("select Balance from Supply where ID=?", s));
            var dep = Db.Q("select * from Deposit where Code=?", code).Rows[0];
            // Purchase slips are type 0; 10 paid of 18 leaves the slip unsettled.
            Assert.Equal(new object[] { s, 3, 18m, 0, 10m, false }, new[] { dep["SupplyID"], dep["TotalNumber"], dep["TotalMoney"], dep["Type"], dep["PayMoney"], dep["IsSquare"] });
            Assert.Equal(2, Convert.ToInt32(V("select count(*) from GoodsDeposit where Code=?", code)));
            // A1's line money is 2 × 5.
            Assert.Equal(10m, V("select Money from GoodsDeposit where Code=? and GoodsID=?", code, a));
            var talon = Db.Q("select * from Talon where Code=?", code).Rows.Cast<System.Data.DataRow>().Single();
            // The charge is stored against the partner's ID with its own money and pay.
            Assert.Equal(new object[] { b, "运费", 30m, 10m }, new[] { talon["BetUnitID"], talon["Name"], talon["Money"], talon["Pay"] });
            // the page is ready for the next slip, whose charges are its own
            Assert.Equal(0, Grid(f).Rows.Count);
            TypeCode(f, "A1");
            Tool(f, "toolStripButton_Keep");
            Assert.Equal("保存成功", Ui.Messages.Last());
            // Only the first slip's charge exists, so saving the next slip did not copy it.
            Assert.Equal(1, Convert.ToInt32(V("select count(*) from Talon")));
            // a save that failed and is pressed again stores each line once
            TypeCode(f, "C1");
            int lines = Convert.ToInt32(V("select count(*) from GoodsDeposit"));
            // Db.Failing makes writes to GoodsDeposit fail during the first press. The second
            // press must then add exactly one line, not two.
            Db.Failing("GoodsDeposit", () => Tool(f, "toolStripButton_Keep"));
            Tool(f, "toolStripButton_Keep");
            Assert.Equal(lines + 1, Convert.ToInt32(V("select count(*) from GoodsDeposit")));
            f.Close();
        }

        [Fact]
        public void Purchase_return_by_picker_and_by_typed_code_lowers_stock_and_the_supplier_balance()
        {
            int s = Supply("甲厂");
            int a = Goods("A1", 5m), c = Goods("C1", 8m);
            // Two unpaid purchases: A1 4 at 5 (20) and C1 5 at 8 (40), owing 60 in all.
            Slip("R1", s, a, 4, 5m, 0m);
            Slip("R2", s, c, 5, 8m, 0m);
            // a typed code is taken back up to what was bought of it (PurNumber), never sold
            FormReturnfactory f = Ui.Show(new FormReturnfactory());
            Assert.Equal("采购退货", f.Text);
            // The picker adds A1 once and C1 is typed twice. The total is 1×5 + 2×8 = 21.
            PickGoods(a);
            Tool(f, "toolStripButton_Select");
            TypeCode(f, "C1");
            TypeCode(f, "C1");
            string code = Get<Label>(f, "label_Code").Text;
            // Return slip codes begin with "B".
            Assert.StartsWith("B", code);
            Tool(f, "toolStripButton_Keep");
            Assert.Equal("保存成功", Ui.Messages.Last());

            // Stock drops by the returned numbers: A1 4 − 1, C1 5 − 2.
            Assert.Equal(3, V("select Number from GoodsStock where GoodsID=?", a));
            Assert.Equal(3, V("select Number from GoodsStock where GoodsID=?", c));
            var dep = Db.Q("select * from Deposit where Code=?", code).Rows[0];
            // A return is type 1 and is stored as fully paid and settled.
            Assert.Equal(new object[] { 1, 3, 21m, 21m, true }, new[] { dep["Type"], dep["TotalNumber"], dep["TotalMoney"], dep["PayMoney"], dep["IsSquare"] });
            // Return lines store a negative number but a positive amount, here 2 × 8.
            Assert.Equal(-2, V("select Number from GoodsDeposit where Code=? and GoodsID=?", code, c));
            Assert.Equal(16m, V("select Money from GoodsDeposit where Code=? and GoodsID=?", code, c));
            // The supplier balance falls from the 60 owed by the two slips by the return total of
            // 21.
            Assert.Equal(60m - 21m, V("select Balance from Supply where ID=?", s));
            // a charge attached to one return is not saved again with the next
            new BetUnit().Add(new BetUnitInfo("物流公司", "", "", "", "", "", 0), new Hashtable());
            // A charge is attached to this return only; the next return saved right after must not
            // repeat it.
            TypeCode(f, "C1");
            Ui.OnDialog(d =>
            {
                Get<TextBox>(d, "textBox_Name").Text = "运费";
                Get<TextBox>(d, "myNumberTextBox_Money").Text = "30";
                Click(d, "button_Add");
                Click(d, "button_OK");
            });
            Tool(f, "toolStripButton_Extra");
            Tool(f, "toolStripButton_Keep");
            TypeCode(f, "C1");
            Tool(f, "toolStripButton_Keep");
            Assert.Equal(1, Convert.ToInt32(V("select count(*) from Talon")));
            f.Close();
        }

        [Fact]
        public void A_saved_purchase_and_a_saved_return_are_shown_again_read_only_with_their_charges()
        {
            int s = Supply("甲厂");
            new BetUnit().Add(new BetUnitInfo("物流公司", "", "", "", "", "", 0), new Hashtable());
            int b = (int)V("select ID from BetUnit where Name=?", "物流公司");
            int a = Goods("A1", 5m);
            // A purchase saved with a remark and one charge, so the viewer has every part to show.
            Assert.True(new GoodsDeposit().Adds(new DepositInfo("R1", s, 1, "管理员", DateTime.Now, 2, 10m, 0, "备注", 10m, true),
                new List<GoodsDepositInfo> { new GoodsDepositInfo("R1", a, 5m, 2, 10m) },
                new List<TalonInfo> { new TalonInfo("R1", "运费", "物流公司", b, 30m, 10m) }));
            Slip("B1", s, a, 1, 5m, 0m, 1);

            // Passing a slip code opens that saved slip for viewing, with the save button
            // disabled.
            FormSpin_RK f = Ui.Show(new FormSpin_RK("R1"));
            DataGridView g = Grid(f);
            Assert.Equal("R1", Get<Label>(f, "label_Code").Text);
            Assert.Equal(s, Get<ComboBox>(f, "comboBox_Supply").SelectedValue);
            Assert.Equal("备注", Get<TextBox>(f, "textBox_Remark").Text);
            Assert.Equal(new object[] { "A1", 2 }, new[] { g.Rows[0].Cells["Column_Code"].Value, g.Rows[0].Cells["Column_Number"].Value });
            Assert.False(Get<ToolStripButton>(f, "toolStripButton_Keep").Enabled);
            // The getter is set up before the charges button opens its dialog.
            var charge = Look(d => Grid(d).Rows[0].Cells["Column_Name"].Value);
            Tool(f, "toolStripButton_Extra");
            Assert.IsType<FormOrder_Extra>(Dialog);
            Assert.Equal("运费", charge());
            f.Close();

            f = Ui.Show(new FormSpin_RK("B1"));
            // A return's line is shown with its stored negative number, and the page takes type 1.
            Assert.Equal(-1, Grid(f).Rows[0].Cells["Column_Number"].Value);
            Assert.Equal(1, f._type);
            f.Close();
        }

        [Fact]
        public void Slip_query_and_statistics_list_the_slips_of_the_date_range()
        {
            int s = Supply("甲厂"), t = Supply("乙厂");
            int a = Goods("A1", 5m), c = Goods("C1", 8m);
            // R0 is moved back 40 days so it falls outside the default date range. B1 is a return
            // and must not appear among purchases.
            Slip("R1", s, a, 2, 5m, 0m);
            Slip("R2", t, a, 3, 5m, 0m);
            Slip("R3", s, c, 1, 8m, 0m);
            Slip("R0", s, c, 9, 8m, 0m);
            Slip("B1", s, a, 1, 5m, 0m, 1);
            Db.Q("update Deposit set CreateTime=? where Code='R0'", DateTime.Now.AddDays(-40));

            FormDan_CX q = Ui.Show(new FormDan_CX(0));
            Assert.Equal("采购入库查询", q.Text);
            DataGridView g = Grid(q);
            // Totals of the three listed slips: 10 + 15 + 8 = 33.
            Assert.Equal(new[] { "R1", "R2", "R3" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Column_Code"].Value.ToString()).OrderBy(x => x));
            Assert.Equal("总计金额：33元", Get<Label>(q, "label_TotalMoney").Text);
            // Filtering by the second supplier leaves only its slip R2.
            Get<ComboBox>(q, "comboBox_Supply").SelectedValue = t;
            Tool(q, "toolStripButton_Add");
            Assert.Equal("R2", g.Rows.Cast<DataGridViewRow>().Single().Cells["Column_Code"].Value);
            var shown = Look(d => Get<Label>(d, "label_Code").Text);
            // Double-clicking a row opens the purchase page on that row's code.
            Ui.Call(q, "dataGridView1_DoubleClick", g, EventArgs.Empty);
            Assert.IsType<FormSpin_RK>(Dialog);
            Assert.Equal("R2", shown());
            q.Close();

            // Type 1 lists returns only.
            q = Ui.Show(new FormDan_CX(1));
            Assert.Equal("B1", Grid(q).Rows.Cast<DataGridViewRow>().Single().Cells["Column_Code"].Value);
            q.Close();

            FormReportGoodsPur r = Ui.Show(new FormReportGoodsPur(0));
            Assert.Equal("采购入库统计", r.Text);
            g = Grid(r);
            var rows = g.Rows.Cast<DataGridViewRow>().ToDictionary(x => x.Cells["Column_GoodsCode"].Value.ToString(), x => x);
            // The purchase statistics sum per goods within the range: A1 is 2 + 3 = 5, while R0's
            // 9 of C1 and the return are left out.
            Assert.Equal(5, Convert.ToInt32(rows["A1"].Cells["Column_Number"].Value));
            Assert.Equal(1, Convert.ToInt32(rows["C1"].Cells["Column_Number"].Value));
            g.CurrentCell = rows["A1"].Cells["Column_GoodsCode"];
            // Clicking a goods row fills the second grid with the slips that contain it.
            Ui.Call(r, "dataGridView1_CellClick", g, new DataGridViewCellEventArgs(1, rows["A1"].Index));
            Assert.Equal(new[] { "R1", "R2" }, Grid(r, "dataGridView2").Rows.Cast<DataGridViewRow>().Select(x => x.Cells["Column_Code"].Value.ToString()).OrderBy(x => x));
            r.Close();
        }

        [Fact]
        public void A_payment_settles_the_ticked_slips_and_clears_the_supplier_balance()
        {
            int s = Supply("甲厂");
            int a = Goods("A1", 5m);
            // R1 (10, 4 paid) still owes 6, while R2 is fully paid and settled, so only R1 is
            // listed for payment.
            Slip("R1", s, a, 2, 5m, 4m);
            Slip("R2", s, a, 4, 5m, 20m);
            FormPay f = Ui.Show(new FormPay());
            Assert.Equal("付款单", f.Text);
            Get<ComboBox>(f, "comboBox_Supply").SelectedValue = s;
            DataGridView g = Grid(f, "myDataGrid_Deposit");
            Assert.Equal("R1", g.Rows.Cast<DataGridViewRow>().Single().Cells["Column_Code"].Value);
            Assert.Equal("￥6.00", g.Rows[0].Cells["Column_Balance"].Value);
            // Ticking the box fills the amount with the owed sum of the listed slips.
            Get<CheckBox>(f, "checkBox1").Checked = true;
            Assert.Equal("6.00", Get<TextBox>(f, "myNumberTextBox_Money").Text);
            Click(f, "alButton1");
            Assert.Equal("结算成功！", Ui.Messages.Last());

            Assert.Equal(0m, V("select Balance from Supply where ID=?", s));
            Assert.Equal(true, V("select IsSquare from Deposit where Code='R1'"));
            // The 6 paid now is added to the 4 paid earlier, which settles the slip.
            Assert.Equal(10m, V("select PayMoney from Deposit where Code='R1'"));
            string pay = (string)V("select Code from Pay where UnitType=0 and Money=6");
            Assert.Equal(6m, V("select Money from PayDetail where PayCode=? and OrderCode='R1'", pay));
            // The settled slip drops out of the list.
            Assert.Equal(0, g.Rows.Count);
            f.Close();
        }

        [Fact]
        public void A_partial_payment_that_does_not_clear_leaves_the_rest_owed()
        {
            int s = Supply("甲厂");
            int a = Goods("A1", 5m);
            Slip("R1", s, a, 2, 5m, 0m);
            FormPay f = Ui.Show(new FormPay());
            Get<ComboBox>(f, "comboBox_Supply").SelectedValue = s;
            Get<CheckBox>(f, "checkBox1").Checked = true;
            Get<TextBox>(f, "myNumberTextBox_Money").Text = "4";
            // The unequal amount raises a confirmation. Declining it must settle nothing and leave
            // the slip listed with the balances asserted below.
            Ui.Answer = DialogResult.No;
            Click(f, "alButton1");
            Assert.StartsWith("应付金额与实付金额不等", Ui.Messages[0]);

            Assert.Equal(6m, V("select Balance from Supply where ID=?", s));
            Assert.Equal(false, V("select IsSquare from Deposit where Code='R1'"));
            Assert.Equal("￥6.00", Grid(f, "myDataGrid_Deposit").Rows[0].Cells["Column_Balance"].Value);
            f.Close();
        }

        [Fact]
        public void A_partner_is_paid_against_its_balance()
        {
            new BetUnit().Add(new BetUnitInfo("物流公司", "", "", "", "", "", 0), new Hashtable());
            int b = (int)V("select ID from BetUnit where Name=?", "物流公司");
            // The partner's balance is set directly because the test has no slip for it.
            Db.Q("update BetUnit set Balance=30 where ID=?", b);
            FormPay f = Ui.Show(new FormPay());
            // Index 1 switches the page from suppliers to partners, so the supplier combo lists
            // partners instead.
            Get<ComboBox>(f, "comboBox_Type").SelectedIndex = 1;
            Get<ComboBox>(f, "comboBox_Supply").SelectedValue = b;
            Assert.Equal("应付余额：￥30.00", Get<Label>(f, "label_TotalMoney").Text);
            Get<TextBox>(f, "myNumberTextBox_Money").Text = "12";
            Click(f, "alButton1");
            Assert.Equal("结算成功！", Ui.Messages.Single());
            // Paying 12 against 30 leaves 18, and the payment is stored with UnitType 1.
            Assert.Equal(18m, V("select Balance from BetUnit where ID=?", b));
            Assert.Equal(12m, V("select Money from Pay where UnitType=1 and SupplyID=?", b));
            f.Close();
        }

        [Fact]
        public void The_payments_report_lists_payments_and_the_slips_each_settled()
        {
            int s = Supply("甲厂"), t = Supply("乙厂");
            int a = Goods("A1", 5m);
            Slip("R1", s, a, 2, 5m, 0m);
            Slip("R2", s, a, 4, 5m, 0m);
            // A payment of 30 under code "A1" settles R1 with 10 and R2 with 20. The second
            // payment is dated 40 days back so it falls outside the report's range.
            Assert.True(new Pay().Add(new PayInfo(s, 1, 30m, DateTime.Now, 0, "A1"),
                new List<PayDetailInfo> { new PayDetailInfo("R1", "A1", 10m), new PayDetailInfo("R2", "A1", 20m) }, true, 30m));
            Assert.True(new Pay().Add(new PayInfo(t, 1, 5m, DateTime.Now.AddDays(-40), 0, "A0"), new List<PayDetailInfo>(), true, 5m));

            FormReportPay f = Ui.Show(new FormReportPay());
            Assert.Equal("付款流水查询", f.Text);
            DataGridView g = Grid(f);
            Assert.Equal(new object[] { "A1", "甲厂" }, new[] { g.Rows.Cast<DataGridViewRow>().Single().Cells["Column_Code"].Value, g.Rows[0].Cells["Column_Supply"].Value });
            Assert.Equal("总计金额：30元", Get<Label>(f, "label_TotalMoney").Text);
            g.CurrentCell = g.Rows[0].Cells["Column_Code"];
            Ui.Call(f, "dataGridView1_CellClick", g, new DataGridViewCellEventArgs(0, 0));
            DataGridView d = Grid(f, "dataGridView2");
            // Keeping only what comes before the point compares money such as "￥10.00" as "￥10".
            Assert.Equal(new[] { "R1:￥10", "R2:￥20" }, d.Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["Column_OrderCode"].Value + ":" + r.Cells["Column_PayMoney"].Value.ToString().Split('.')[0]).OrderBy(x => x));
            f.Close();
        }

        [Fact]
        public void A_slip_query_prints_and_a_purchase_exports_to_excel()
        {
            int s = Supply("甲厂");
            int a = Goods("A1", 5m);
            Slip("R1", s, a, 2, 5m, 0m);
            FormDan_CX q = Ui.Show(new FormDan_CX(0));
            var rows = Look(d =>
            {
                // Pumps messages for up to 200 polls 50 ms apart until the print preview reports
                // its row count.
                for (int i = 0; i < 200 && ExportPrint._rows == 0; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                return ExportPrint._rows;
            });
            Tool(q, "toolStripButton_Print");
            Assert.IsType<FormPrint>(Dialog);
            Assert.Equal(1, rows());
            q.Close();

            FormSpin_RK f = Ui.Show(new FormSpin_RK("R1"));
            string file = Path.Combine(Environment.CurrentDirectory, "r1.xls");
            // Scripts the path that the save dialog will return.
            SaveAs(file);
            Tool(f, "toolStripButton_Excel");
            Assert.Contains("导出成功！", Ui.Messages);
            Assert.True(new FileInfo(file).Length > 0);
            // Reads the workbook's text back with NPOI to check that the supplier header was
            // written.
            using (FileStream fs = File.OpenRead(file))
                Assert.Contains("供货商：甲厂", new NPOI.HSSF.Extractor.ExcelExtractor(new NPOI.HSSF.UserModel.HSSFWorkbook(fs)).Text);
            f.Close();
        }

        // ---- rules ----

        [Fact]
        public void A_return_beyond_the_stock_is_refused_unless_negative_stock_is_allowed()
        {
            int s = Supply("甲厂");
            int a = Goods("A1", 5m);
            // Two bought and one sold leave a stock of 1. The first typed A1 takes it, and a
            // second would need 2.
            Slip("R1", s, a, 2, 5m, 0m);
            Assert.True(new GoodsSell().Adds(new SellLogInfo("S1", 0, "", 1, "管理员", DateTime.Now, 1, 5m, 0, 0, "", 5m, true),
                new List<GoodsSellInfo> { new GoodsSellInfo("S1", a, 5m, 1, 5m, false) }));
            FormReturnfactory f = Ui.Show(new FormReturnfactory());
            TypeCode(f, "A1");
            TypeCode(f, "A1");
            Assert.Equal("商品库存数量不足！", Ui.Messages.Single());
            Assert.Equal(1, Grid(f).Rows[0].Cells["Column_Number"].Value);

            // With negative stock allowed, the same key press now raises the line to 2, worth 2 ×
            // 5.
            SystemArguments.Number_Neg = true;
            TypeCode(f, "A1");
            Assert.Equal(2, Grid(f).Rows[0].Cells["Column_Number"].Value);
            Assert.Equal("￥10.00", Grid(f).Rows[0].Cells["Column_Money"].Value);
            f.Close();
        }

        [Fact]
        public void A_return_line_set_to_zero_keeps_its_typed_amount_and_backspace_corrects_it()
        {
            Slip("R1", Supply("甲厂"), Goods("A1", 5m), 2, 5m, 0m);
            FormReturnfactory f = Ui.Show(new FormReturnfactory());
            TypeCode(f, "A1");
            DataGridView g = Grid(f);
            // A click on the row header, given as column −1.
            Ui.Call(f, "dataGridView1_CellClick", g, new DataGridViewCellEventArgs(-1, 0)); // the row header
            g.CurrentCell = g.Rows[0].Cells["Column_Number"];
            // Setting the number to 0 must not reset the amount typed next.
            g.BeginEdit(true); g.EditingControl.Text = "0"; g.EndEdit();
            g.CurrentCell = g.Rows[0].Cells["Column_Money"];
            g.BeginEdit(true); g.EditingControl.Text = "3.14";
            KeyPressEventArgs backspace = new KeyPressEventArgs('\b');
            // Backspace must reach the editing control unhandled so that typed digits can still be
            // deleted.
            Ui.Call(g.EditingControl, "OnKeyPress", backspace);
            Assert.False(backspace.Handled);
            g.EditingControl.Text = "3.1";
            g.EndEdit();
            // The total follows the typed amount even though the line's number is 0.
            Assert.Equal("合计金额：￥3.10", Get<Label>(f, "label_TotalMon").Text);
            f.Close();
        }

        [Fact]
        public void A_slip_without_supplier_is_refused()
        {
            Goods("A1", 5m);
            FormSpin_RK f = Ui.Show(new FormSpin_RK());
            TypeCode(f, "A1");
            Tool(f, "toolStripButton_Keep");
            Assert.Equal("请选择供货商！", Ui.Messages.Single());
            // The refused slip leaves no Deposit row behind.
            Assert.Equal(0, Convert.ToInt32(V("select count(*) from Deposit")));
            f.Close();
        }
    }
}
