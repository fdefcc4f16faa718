/*
 * Drives the main window through its start, login, menus, toolbar, navigation page, tab strip,
 * lock, reminder and exit. The tests check which page ends up in the content panel and which
 * message boxes were recorded. Each test begins from a fresh database and a reset Ui recorder,
 * with no operator and no lock, so session state does not carry between tests. Start logs an
 * operator in by account, builds the window as the program's start does, and pumps messages once
 * so the reminder query can run. Private members are reached through Ui.Get and Ui.Call, and modal
 * dialogs are scripted beforehand with Ui.OnDialog.
 */
using System;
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
    /// The start and the main window: login, menus, toolbar, navigation, tabs, lock, reminder, exit.
    /// </summary>
    public class MainTests : IDisposable
    {
        /// <summary>
        /// Resets the static state every test reads: the database, the recorded messages and dialog
        /// scripts, the current operator and the lock flag. SystemArguments is reloaded afterwards.
        /// </summary>
        public MainTests()
        {
            Db.Fresh();
            Ui.Reset();
            Program.CurrMaster = null;
            Program.IsLock = false;
            SystemArguments.Load();
        }

        /// <summary>
        /// Does nothing if the test never opened a main window. Otherwise the window is hidden
        /// rather than closed, and Program.main is cleared so the next Start builds a new one.
        /// </summary>
        public void Dispose()
        {
            if (Program.main == null) return;
            Program.main._exit = false;
            Program.main.Hide();
            Program.main = null;
        }


        /// <summary>Opens the main window as the start does, and lets its reminder query finish.</summary>
        static ConsoleApplication1.Main Start(string account = "admin")
        {
            // With the default account this loads the administrator that is present after
            // Db.Fresh; the login test shows it accepts password "admin".
            Program.CurrMaster = new SqlDAL.Master().GetModel(account);
            Program.main = new ConsoleApplication1.Main();
            Ui.Show(Program.main);
            // The predicate never becomes true, so WaitFor just pumps messages up to its limit of
            // 1. This gives the reminder query started by the window time to finish before the
            // caller asserts.
            WaitFor(() => false, 1);
            return Program.main;
        }

        /// <summary>
        /// The title of the first control in panel_Main, which these tests treat as the page
        /// currently displayed.
        /// </summary>
        static string Shown(ConsoleApplication1.Main main) { return main.panel_Main.Controls[0].Text; }

        static void Operator(string account, string authority)
        {
            // The authority string holds comma-wrapped page codes such as ",p3,", which the menus
            // check before opening a page; the password is always "pw".
            new SqlDAL.Master().Add(new MasterInfo("张三", "pw", account, authority, "", "男", ""));
        }

        static void LogOn(Form d, string account, string password)
        {
            Set(d, "comboBox_Account", account); Set(d, "textBox_Pwd", password);
            Click(d, "button_Logon");
        }

        /// <summary>
        /// A wrong password records one message and leaves CurrMaster null. DialogResult stays
        /// None, so the same login form can be retried.
        /// </summary>
        [Fact]
        public void Login_refuses_a_wrong_password_and_accepts_the_right_one()
        {
            Logon logon = Ui.Show(new Logon());
            LogOn(logon, "admin", "x");
            Assert.Equal(new[] { "账号或密码错误，请重新输入！" }, Ui.Messages);
            Assert.Null(Program.CurrMaster);
            Assert.Equal(DialogResult.None, logon.DialogResult);

            LogOn(logon, "admin", "admin");
            Assert.Equal("admin", Program.CurrMaster.Account);
            Assert.Equal(DialogResult.OK, logon.DialogResult);
        }

        [Fact]
        public void Relogin_switches_the_operator_and_closes_the_previous_operators_pages()
        {
            // This operator holds only the ",p3," code.
            Operator("zhang", ",p3,");
            ConsoleApplication1.Main main = Start();
            Assert.Equal("当前操作员：管理员", main.label_Master.Text);
            // Two pages are opened as the administrator so that the relogin has pages of the
            // previous operator to close.
            Ui.Get<ToolStripMenuItem>(main, "客户资料ToolStripMenuItem").PerformClick();
            Ui.Get<ToolStripMenuItem>(main, "操作员设置ToolStripMenuItem").PerformClick();
            // Scripts the login dialog that toolStripButton3_Click opens, signing in as the new
            // operator.
            Ui.OnDialog(d => LogOn(d, "zhang", "pw"));
            Ui.Call(main, "toolStripButton3_Click", null, EventArgs.Empty);
            Assert.Equal("zhang", Program.CurrMaster.Account);
            Assert.Equal("当前操作员：张三", main.label_Master.Text);
            Assert.True(main._exit);
            // Only the navigation tab remains: both pages opened before the relogin are gone from
            // the tab strip.
            Assert.Equal(new[] { "系统导航" }, main.alLuckToolStrip1.Items.Cast<ToolStripItem>().Select(t => t.Text));
            Assert.Equal("系统导航", Shown(main));
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void A_page_shown_again_keeps_its_lines()
        {
            SalesTests.Goods("G01", "毛巾", 12.5m, 10);
            ConsoleApplication1.Main main = Start();
            // "p4_1" is the authority code passed with the sales page.
            main.showForm(new FormGoodsSell(), false, "p4_1");
            FormGoodsSell page = (FormGoodsSell)main.panel_Main.Controls[0];
            SalesTests.Scan(page, "G01");
            // Switching to navigation and back through the sales button returns the same page
            // instance, so the scanned line survives instead of a new empty page being built.
            Tool(main, "toolStripButton_Add");
            Assert.Equal("系统导航", Shown(main));
            Tool(main, "toolStripButton7");
            Assert.Same(page, main.panel_Main.Controls[0]);
            Assert.Equal(1, Grid(page).Rows.Count);
        }

        [Fact]
        public void A_page_shown_in_the_main_window_sits_where_resizeForm_puts_it()
        {
            ConsoleApplication1.Main main = Start();
            FormReceivables receivables = new FormReceivables();
            main.showForm(receivables, false, "p10_2");
            // Pumps once so any layout queued by showForm has run before the location is read.
            WaitFor(() => false, 1);
            Assert.Equal(new System.Drawing.Point(0, 0), receivables.Location);
        }

        [Fact]
        public void Every_menu_item_opens_its_page_and_an_operator_without_the_code_is_refused()
        {
            // Maps each menu item's name to the title of the page it must open.
            var items = new Dictionary<string, string>
            {
                { "客户资料", "客户设置" }, { "供货商资料", "供货商设置" }, { "往来单位", "往来单位设置" }, { "员工资料", "员工设置" },
                { "商品资料", "商品资料" }, { "品牌资料", "品牌设置" }, { "自定义属性", "属性设置" }, { "商品采购", "采购进货" },
                { "采购退货", "采购退货" }, { "商品销售", "商品销售" }, { "销售退货", "销售退货" }, { "商品采购报表", "采购入库查询" },
                { "采购退货报表", "采购退货查询" }, { "采购入库统计", "采购入库统计" }, { "采购退货统计", "采购退货统计" },
                { "商品销售报表", "商品销售流水" }, { "销售退货报表", "商品退货流水" }, { "销售出库统计", "商品销售统计" },
                { "销售退货统计", "商品退货统计" }, { "操作员设置", "操作员管理" }, { "全局参数设置", "参数设置" },
            };
            ConsoleApplication1.Main main = Start();
            foreach (var item in items)
            {
                // Only the purchase and sales items carry a "1" suffix on their field names, e.g.
                // "商品销售ToolStripMenuItem1".
                string field = item.Key + "ToolStripMenuItem" + (item.Key == "商品采购" || item.Key == "商品销售" ? "1" : "");
                Ui.Get<ToolStripMenuItem>(main, field).PerformClick();
                Assert.Equal(item.Value, Shown(main));
            }
            Assert.Empty(Ui.Messages);

            // With ",p1,p1_4," the operator settings item is refused with one message and the last
            // page of the loop stays shown, while the customer page still opens.
            Program.CurrMaster = new MasterInfo("张三", "pw", "zhang", ",p1,p1_4,", "", "", "");
            Ui.Get<ToolStripMenuItem>(main, "操作员设置ToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { "对不起，您没有此操作权限！" }, Ui.Messages);
            Assert.Equal("参数设置", Shown(main));
            Ui.Get<ToolStripMenuItem>(main, "客户资料ToolStripMenuItem").PerformClick();
            Assert.Equal("客户设置", Shown(main));
        }

        [Fact]
        public void Toolbar_buttons_open_their_pages_the_password_dialog_and_the_browser()
        {
            // Places an IExplore.exe beside the working directory for the browser button to start.
            // The test then waits for IExplore.log to contain text and compares it with the
            // expected address.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IExplore.exe"), "IExplore.exe");
            ConsoleApplication1.Main main = Start();
            var pages = new Dictionary<string, string> { { "toolStripButton1", "商品资料" }, { "toolStripButton8", "采购进货" }, { "toolStripButton7", "商品销售" } };
            foreach (var b in pages)
            {
                Tool(main, b.Key);
                Assert.Equal(b.Value, Shown(main));
            }
            Form dialog = null;
            // The hook records whatever modal opens and closes it at once, so the password
            // button's dialog can be checked by type without any interaction.
            Ui.OnDialog(d => { dialog = d; d.Close(); });
            Tool(main, "toolStripButton4");
            Assert.IsType<FormPassword>(dialog);

            Tool(main, "toolStripButton6");
            WaitFor(() => File.Exists("IExplore.log") && File.ReadAllText("IExplore.log") != "");
            Assert.Equal("http://www.fenlenia.example\n", File.ReadAllText("IExplore.log"));
        }

        [Fact]
        public void Every_navigation_button_opens_the_page_of_its_title()
        {
            ConsoleApplication1.Main main = Start();
            Form1 nav = (Form1)main.panel_Main.Controls[0];
            Assert.Equal("系统导航", nav.Text);
            List<Button> buttons = nav.Controls.OfType<GroupBox>().SelectMany(g => g.Controls.OfType<Button>()).ToList();
            // Thirty-five distinct titles across all group boxes.
            Assert.Equal(35, buttons.Select(b => b.Text).Distinct().Count());
            foreach (Button b in buttons)
            {
                // Every button shares button_Click and is passed as the sender; the page shown
                // afterwards must carry that button's own text.
                Ui.Call(nav, "button_Click", b, EventArgs.Empty);
                Assert.Equal(b.Text, Shown(main));
            }
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void Tabs_switch_between_pages_and_close()
        {
            ConsoleApplication1.Main main = Start();
            Ui.Get<ToolStripMenuItem>(main, "客户资料ToolStripMenuItem").PerformClick();
            Ui.Get<ToolStripMenuItem>(main, "供货商资料ToolStripMenuItem").PerformClick();
            ToolStripItemCollection tabs = main.alLuckToolStrip1.Items;
            // Each opened page adds two tab items: a titled one and an untitled one after it. The
            // navigation page has only its titled item.
            Assert.Equal(new[] { "系统导航", "客户设置", "", "供货商设置", "" }, tabs.Cast<ToolStripItem>().Select(t => t.Text));

            tabs[1].PerformClick();
            Assert.Equal("客户设置", Shown(main));
            // Clicking the untitled item after the customer tab closes that page, removes both of
            // its items, and shows navigation rather than the supplier page.
            tabs[2].PerformClick();
            Assert.Equal("系统导航", Shown(main));
            Assert.Equal(new[] { "系统导航", "供货商设置", "" }, tabs.Cast<ToolStripItem>().Select(t => t.Text));
            // The removal shifted the indices, so item 1 is now the supplier tab.
            tabs[1].PerformClick();
            Assert.Equal("供货商设置", Shown(main));
        }

        [Fact]
        public void Lock_hides_the_window_until_the_operator_password_is_given()
        {
            ConsoleApplication1.Main main = Start();
            bool lockedWhileAsked = false;
            Ui.OnDialog(d =>
            {
                // Checked while the unlock dialog is up: the lock flag is set and the window is
                // off the taskbar.
                lockedWhileAsked = Program.IsLock && !main.ShowInTaskbar;
                Set(d, "textBox_Pwd", "x");
                Click(d, "button_Unlock");
                // A wrong password records a message and keeps the dialog open for another try.
                Assert.True(d.Visible);
                Set(d, "textBox_Pwd", "admin");
                Click(d, "button_Unlock");
            });
            Tool(main, "toolStripButton5");
            WaitFor(() => false, 1);
            // After unlocking, the window's page list still holds exactly one form.
            Assert.Single(Ui.Get<List<BaseNormalForm>>(main, "_listfrm"));
            Assert.True(lockedWhileAsked);
            Assert.Equal(new[] { "密码错误，请重新输入！" }, Ui.Messages);
            Assert.False(Program.IsLock);
            Assert.True(main.ShowInTaskbar);
            Assert.True(main.Visible);
        }

        [Fact]
        public void Reminder_lists_todays_birthday_and_its_SMS_link_opens_the_SMS_page()
        {
            // One member turns thirty today and one tomorrow, so only the first may be listed by
            // the reminder.
            new Member().Add(new MemberInfo("C01", "王五", "13800000001", 0, DateTime.Today.AddYears(-30), false), new System.Collections.Hashtable());
            new Member().Add(new MemberInfo("C02", "赵六", "13800000002", 0, DateTime.Today.AddDays(1).AddYears(-30), false), new System.Collections.Hashtable());
            List<string> names = null;
            Ui.OnDialog(d =>
            {
                names = Ui.Get<DataGridView>(d, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Column_Name"].Value.ToString()).ToList();
                Ui.Call(d, "linkLabel1_LinkClicked", null, null);
            });
            ConsoleApplication1.Main main = Start();
            // The reminder dialog opens after Start returns, so the test waits for both the
            // captured names and the SMS page.
            WaitFor(() => names != null && Shown(main) == "短信发送");
            Assert.Equal(new[] { "王五" }, names);
            Assert.Equal("短信发送", Shown(main));
            // The SMS page arrives with the listed member's phone already filled in.
            Assert.Equal("13800000001", main.panel_Main.Controls[0].Controls["textBox_Phone"].Text);
        }

        [Fact]
        public void Exit_asks_then_writes_the_backup()
        {
            ConsoleApplication1.Main main = Start();
            string dir = "D:/晨光软件数据备份/"; // the folder Main_FormClosing writes to
            // Removing the folder first means that any backup found afterwards was written by
            // these closes.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            // Declining the exit question must cancel the close and write no backup.
            Ui.Answer = DialogResult.No;
            FormClosingEventArgs no = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Ui.Call(main, "Main_FormClosing", main, no);
            Assert.True(no.Cancel);
            Assert.False(Directory.Exists(dir));

            Ui.Answer = DialogResult.Yes;
            Ui.Call(main, "Main_FormClosing", main, new FormClosingEventArgs(CloseReason.UserClosing, false));
            // Each close asks the same question once.
            Assert.Equal(new[] { "您确定要退出此系统吗？", "您确定要退出此系统吗？" }, Ui.Messages);
            Assert.Single(Directory.GetFiles(dir, "数据备份*.bak"));

            // with the data file gone the close still goes on and the last backup is kept
            File.Move("./D/default.luck", "./D/moved.luck");
            Ui.Call(main, "Main_FormClosing", main, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Assert.StartsWith("数据备份失败：", Ui.Messages.Last());
            // The failed backup leaves the earlier file as the only one.
            Assert.Single(Directory.GetFiles(dir, "数据备份*.bak"));
        }
    }
}
