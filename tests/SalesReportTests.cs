/*
 * Checks the sales and returns listing pages against four slips seeded through a SalesTests
 * instance, whose constructor also prepares the database, customers and goods. Each test opens a
 * FormReportSell of type 0 or 1. It may change the date or customer filter and re-query with the
 * Add tool button, then compares the sorted slip codes in the grid. Double-clicking a row is
 * expected to open the matching slip form in Program.main, found in its _listfrm list by title.
 * The export test reads the written workbook back with NPOI.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConsoleApplication1;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// 商品销售流水 / 商品退货流水 (FormReportSell): it opens slips through Program.main, so it joins
    /// the build with Main.cs (pending until then).
    /// </summary>
    public class SalesReportTests
    {
        /// <summary>
        /// Building a SalesTests instance runs its constructor, so every test here starts from its
        /// prepared data; its member, other, g1 and g2 ids and its Slip helper are reused below.
        /// </summary>
        readonly SalesTests s = new SalesTests();

        /// <summary>
        /// Seeds four slips. S1 (two days back, total 25, customer member) and S2 (today, total 8,
        /// customer other) are sales. S3 is a sale forty days back, and T1 is a return today. The
        /// tests expect S3 to fall outside the default range and T1 to appear only on the returns
        /// page.
        /// </summary>
        public SalesReportTests()
        {
            s.Slip("S1", DateTime.Now.AddDays(-2), 0, s.member, 0m, s.g1, 2, 25m);
            s.Slip("S2", DateTime.Today, 0, s.other, 8m, s.g2, 1, 8m);
            s.Slip("S3", DateTime.Now.AddDays(-40), 0, s.member, 0m, s.g1, 1, 12.5m);
            s.Slip("T1", DateTime.Today, 1, s.member, 0m, s.g1, 1, 12.5m);
        }

        /// <summary>
        /// Sorts the Column_Code values, so assertions do not depend on the order the page fills
        /// its grid.
        /// </summary>
        static string[] Codes(Form page)
        {
            return Ui.Get<DataGridView>(page, "dataGridView1").Rows.Cast<DataGridViewRow>()
                .Select(r => (string)r.Cells["Column_Code"].Value).OrderBy(c => c).ToArray();
        }

        /// <summary>
        /// Makes the row with the given code current before raising the double-click handler, which
        /// is expected to open the current row; First throws if no row has that code.
        /// </summary>
        static void Open(Form page, string code)
        {
            DataGridView grid = Ui.Get<DataGridView>(page, "dataGridView1");
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Column_Code"].Value == code).Cells["Column_Code"];
            Ui.Call(page, "dataGridView1_DoubleClick", grid, EventArgs.Empty);
        }

        /// <summary>
        /// Single throws when no form, or more than one form, carries the title, so each slip
        /// should be opened only once per Main.
        /// </summary>
        static BaseNormalForm Opened(string title)
        {
            return Ui.Get<List<BaseNormalForm>>(Program.main, "_listfrm").Single(f => f.Text == title);
        }

        [Fact]
        public void Sales_report_lists_exactly_the_slips_in_the_range_and_opens_one()
        {
            // A new Main is created first, so the forms opened by double-click are looked up in
            // its fresh list.
            Program.main = new Main();
            FormReportSell page = Ui.Show(new FormReportSell(0));
            Assert.Equal("商品销售流水", page.Text);
            Assert.Equal(new[] { "S1", "S2" }, Codes(page));
            // The replacements drop a trailing .0000 or .00, so the check holds whatever decimal
            // format the label uses; 25 + 8 = 33, which leaves out S3 and T1.
            Assert.Equal("总计金额：33元", Ui.Get<Label>(page, "label_TotalMoney").Text.Replace(".0000", "").Replace(".00", ""));

            // From yesterday only S2 remains; going back thirty days with the member filter then
            // leaves S1, since S2 belongs to the other customer.
            Ui.Get<DateTimePicker>(page, "dateTimePicker1").Value = DateTime.Now.AddDays(-1);
            Tool(page, "toolStripButton_Add");
            Assert.Equal(new[] { "S2" }, Codes(page));
            Ui.Get<DateTimePicker>(page, "dateTimePicker1").Value = DateTime.Now.AddDays(-30);
            Ui.Get<ComboBox>(page, "comboBox_Member").SelectedValue = s.member;
            Tool(page, "toolStripButton_Add");
            Assert.Equal(new[] { "S1" }, Codes(page));

            Open(page, "S1");
            Assert.Equal("S1", Ui.Get<string>(Opened("商品销售"), "_code"));

            // Type 1 is the returns page, which lists only T1 and opens it as a FormReturnSell.
            FormReportSell returns = Ui.Show(new FormReportSell(1));
            Assert.Equal(new[] { "T1" }, Codes(returns));
            Open(returns, "T1");
            Assert.Equal("T1", Ui.Get<string>(Assert.IsType<FormReturnSell>(Opened("销售退货")), "_code"));
        }

        [Fact]
        public void Sales_report_from_today_lists_todays_slips_and_one_saved_after_the_page_opened()
        {
            FormReportSell page = Ui.Show(new FormReportSell(0));
            // S4 is stamped at the last second of today and saved after the page was created, so
            // it appears only if the query reads the database again.
            s.Slip("S4", DateTime.Today.AddDays(1).AddSeconds(-1), 0, s.member, 0m, s.g1, 1, 12.5m);
            // The from-date carries the current time of day, yet S2, stamped at midnight, must
            // still be listed, so the page is expected to compare whole dates.
            Ui.Get<DateTimePicker>(page, "dateTimePicker1").Value = DateTime.Now;
            Tool(page, "toolStripButton_Add");
            Assert.Equal(new[] { "S2", "S4" }, Codes(page));
        }

        [Fact]
        public void Sales_report_exported_to_xls_holds_its_rows()
        {
            string file = Path.Combine(Environment.CurrentDirectory, "report.xls");
            FormReportSell page = Ui.Show(new FormReportSell(0));
            SaveAs(file); SaveAs(file + ".asked-again.xls"); // the page's own dialog decides
            Tool(page, "toolStripButton_Excel");
            Assert.Contains("导出成功！", Ui.Messages);

            ISheet sheet;
            using (FileStream fs = File.OpenRead(file)) sheet = new HSSFWorkbook(fs).GetSheetAt(0);
            List<string> first = new List<string>();
            // NPOI's GetRow and GetCell return null for rows and cells never written, and the loop
            // skips those; only the first column is collected, where the header and the slip codes
            // sit.
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                if (sheet.GetRow(r) != null && sheet.GetRow(r).GetCell(0) != null) first.Add(sheet.GetRow(r).GetCell(0).ToString());
            Assert.Contains("单据号码", first);
            // The S prefix picks the slip codes out of the other first-column text.
            Assert.Equal(new[] { "S1", "S2" }, first.Where(c => c.StartsWith("S")).OrderBy(c => c));
        }

    }
}
