/*
 * Exercises the system administration forms end to end against a freshly reset database. Each test
 * opens a form through the Ui helper, fills controls by name and clicks buttons. It then checks
 * both the messages the form raised and what was stored, either through SqlDAL.Master or in static
 * settings. Dialogs that a click opens are driven by callbacks registered with Ui.OnDialog before
 * that click. The constructor runs before every test, so each one starts from a single admin row
 * with Program.CurrMaster set to it.
 */
using System;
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
    /// System pages that work without the main window: password, registration, operators,
    /// parameters, backup and restore, SMS.
    /// </summary>
    public class SystemTests
    {
        public SystemTests()
        {
            // The database is reset before the admin model is read, so CurrMaster holds the fresh
            // row and not one an earlier test changed, such as the password test setting it to
            // "n1".
            Db.Fresh();
            Ui.Reset();
            Program.CurrMaster = new SqlDAL.Master().GetModel("admin");
        }


        /// <summary>
        /// Makes the grid's current cell the Column_Account cell of the first row whose account
        /// matches; First throws when no row matches, which fails the test. The Edit and Delete
        /// steps rely on this current row.
        /// </summary>
        static void Select(Form page, string account)
        {
            DataGridView grid = Grid(page);
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Column_Account"].Value.ToString() == account).Cells["Column_Account"];
        }

        /// <summary>
        /// Inserts an operator with password "pw" and the given account and authority, then reads
        /// it back so the caller gets the model as stored.
        /// </summary>
        static MasterInfo Operator(string account, string authority)
        {
            new SqlDAL.Master().Add(new MasterInfo("张三", "pw", account, authority, "", "男", ""));
            return new SqlDAL.Master().GetModel(account);
        }

        [Fact]
        public void Password_change_checks_the_old_one_then_saves_the_new_one()
        {
            FormPassword f = Ui.Show(new FormPassword());
            // A wrong old password must be refused, and the stored admin password must stay
            // "admin".
            Set(f, "textBox_OldPwd", "wrong"); Set(f, "textBox_NewPwd", "n1"); Set(f, "textBox_RePwd", "n1");
            Click(f, "button_Save");
            Assert.Contains("旧密码输入不正确，请重新输入！", Ui.Messages);
            Assert.Equal("admin", new SqlDAL.Master().GetModel("admin").Password);

            // A correct old password with two different new entries must be refused as well.
            Set(f, "textBox_OldPwd", "admin"); Set(f, "textBox_NewPwd", "n1"); Set(f, "textBox_RePwd", "n2");
            Click(f, "button_Save");
            Assert.Contains("两次密码输入不一致。", Ui.Messages);

            // Only once both new entries agree is "n1" saved, both in the database and in the
            // logged-in CurrMaster.
            Set(f, "textBox_RePwd", "n1");
            Click(f, "button_Save");
            Assert.Equal("n1", new SqlDAL.Master().GetModel("admin").Password);
            Assert.Equal("n1", Program.CurrMaster.Password);
        }

        [Fact]
        public void Registration_refuses_every_code()
        {
            FormRegistration f = Ui.Show(new FormRegistration());
            // The ID box shows Program.ProID. Entering that same value as the code still yields
            // exactly one error message, leaves IsReg false and clears the entry box.
            Assert.Equal(Program.ProID, Ui.Get<TextBox>(f, "textBox_ID").Text);
            Set(f, "TextBox_Name", Program.ProID);
            Click(f, "button9");
            Assert.Equal(new[] { "注册码填写错误！" }, Ui.Messages);
            Assert.False(Program.IsReg);
            Assert.Equal("", Ui.Get<TextBox>(f, "TextBox_Name").Text);
            f.Close();
        }

        [Fact]
        public void Operator_add_saves_the_checked_rights_and_edit_can_keep_the_password()
        {
            ConsoleApplication1.Master page = Ui.Show(new ConsoleApplication1.Master());
            Assert.Equal("操作员管理", page.Text);
            bool keepShown = true;
            // Runs when Add opens its dialog. It records whether the keep-password box is visible
            // (false is expected for a new operator), ticks node p3 and its child p3_5, then
            // saves.
            Ui.OnDialog(d =>
            {
                keepShown = Ui.Get<CheckBox>(d, "checkBox_Pwd").Visible;
                Set(d, "textBox_Account", "zhang"); Set(d, "textBox_Pwd", "123"); Set(d, "textBox_RePwd", "123"); Set(d, "textBox_Name", "张三");
                TreeNode system = Ui.Get<TreeView>(d, "treeView_List").Nodes.Find("p3", false)[0];
                system.Checked = true;
                system.Nodes.Find("p3_5", false)[0].Checked = true;
                Click(d, "button_Save");
            });
            Tool(page, "toolStripButton_Add");
            Assert.False(keepShown);
            MasterInfo m = new SqlDAL.Master().GetModel("zhang");
            // Authority is stored as the checked node keys wrapped in commas, here ",p3,p3_5,".
            Assert.Equal(",p3,p3_5,", m.Authority);
            Assert.Equal("123", m.Password);
            Assert.Equal("张三", Grid(page).Rows.Cast<DataGridViewRow>().Last().Cells["Column_Name"].Value);

            Select(page, "zhang");
            // For an edit the keep-password box is expected checked, so saving with no new
            // password entries leaves "123" in place.
            Ui.OnDialog(d =>
            {
                Assert.Equal("zhang", Ui.Get<TextBox>(d, "textBox_Account").Text);
                keepShown = Ui.Get<CheckBox>(d, "checkBox_Pwd").Checked;
                Set(d, "textBox_Name", "张三丰");
                Click(d, "button_Save");
            });
            Tool(page, "toolStripButton_Edit");
            Assert.True(keepShown);
            m = new SqlDAL.Master().GetModel("zhang");
            Assert.Equal("张三丰", m.Name);
            Assert.Equal("123", m.Password);
            // The add and the edit must each report success exactly once.
            Assert.True(Ui.Messages.Count(t => t == "保存成功！") == 2);
        }

        [Fact]
        public void Operator_delete_refuses_admin_and_the_logged_in_operator()
        {
            Operator("li", ",p3,p3_5,");
            // zhang becomes the logged-in operator, and li is an ordinary one that may be deleted.
            Program.CurrMaster = Operator("zhang", ",p3,p3_5,");
            ConsoleApplication1.Master page = Ui.Show(new ConsoleApplication1.Master());
            Select(page, "admin");
            Tool(page, "toolStripButton_Delete");
            Select(page, "zhang");
            Tool(page, "toolStripButton_Delete");
            // Deleting admin and then the current operator each give only a refusal message. The
            // count of 3 rows shows that nothing was removed.
            Assert.Equal(new[] { "系统管理员不能删除！", "不能删除当前登录的操作员！" }, Ui.Messages);
            Assert.Equal(3, Db.Q("select * from Master").Rows.Count);

            // Deleting li removes it from both the database and the grid, leaving 2 grid rows.
            Select(page, "li");
            Tool(page, "toolStripButton_Delete");
            Assert.Null(new SqlDAL.Master().GetModel("li"));
            Assert.Equal(2, Grid(page).Rows.Count);
        }

        [Fact]
        public void Parameters_are_saved_reloaded_into_SystemArguments_and_shown_again()
        {
            SystemSetup page = Ui.Show(new SystemSetup());
            // A fresh database shows Price_Mod checked, and the test flips it to check that false
            // is saved.
            Assert.True(Ui.Get<CheckBox>(page, "checkBox_Price_Mod").Checked);
            Ui.Get<CheckBox>(page, "checkBox_Number_Neg").Checked = true;
            Ui.Get<CheckBox>(page, "checkBox_Price_Mod").Checked = false;
            Ui.Get<CheckBox>(page, "checkBox_Data_Bak").Checked = true;
            Set(page, "textBox_Data_Path", @"E:\备份");
            Set(page, "textBox_Company", "晨光");
            Ui.Get<NumericUpDown>(page, "numeric_Stock_Number").Value = 5;
            Ui.Get<NumericUpDown>(page, "numeric_Mem_Receivable").Value = 100.5m;
            Click(page, "button_Save");
            Assert.Contains("保存成功！", Ui.Messages);
            // Saving updates the SystemArguments statics at once, without reopening the form.
            Assert.True(SystemArguments.Number_Neg);
            Assert.False(SystemArguments.Price_Mod);
            Assert.Equal("晨光", SystemArguments.Company);
            Assert.Equal(5, SystemArguments.Stock_Number);
            Assert.Equal(100.5m, SystemArguments.Mem_Receivable);

            // A second form loads the saved values back, including the backup path and the decimal
            // 100.5.
            SystemSetup again = Ui.Show(new SystemSetup());
            Assert.True(Ui.Get<CheckBox>(again, "checkBox_Data_Bak").Checked);
            Assert.Equal(@"E:\备份", Ui.Get<TextBox>(again, "textBox_Data_Path").Text);
            Assert.Equal(100.5m, Ui.Get<NumericUpDown>(again, "numeric_Mem_Receivable").Value);
        }

        [Fact]
        public void Backup_writes_a_copy_and_restore_brings_it_back()
        {
            SystemData page = Ui.Show(new SystemData());
            string dir = Environment.CurrentDirectory;
            // The backup is written to the current directory. The dialog callback accepts the
            // default name, and Single requires exactly one matching file there, so a leftover
            // file from an earlier run fails the test.
            Ui.Get<SaveFileDialog>(page, "saveFileDialog1").InitialDirectory = dir;
            Ui.OnDialog(d => d.AcceptButton.PerformClick());
            Click(page, "button_Backup");
            string bak = Directory.GetFiles(dir, "数据备份*.bak").Single();
            Assert.Contains("数据备份成功！", Ui.Messages);

            // An operator added after the backup must be gone once the backup is restored.
            new SqlDAL.Master().Add(new MasterInfo("张三", "pw", "zhang", ",", "", "", ""));
            Ui.Get<OpenFileDialog>(page, "openFileDialog1").FileName = bak;
            Ui.OnDialog(d => d.AcceptButton.PerformClick());
            Click(page, "button_Restore");
            Assert.Contains("数据恢复成功！", Ui.Messages);
            Assert.Null(new SqlDAL.Master().GetModel("zhang"));
        }

        [Fact]
        public void SMS_to_the_reminder_phones_is_recorded_by_the_stand_in()
        {
            string log = Path.GetFullPath("sms.log");
            // The local SmsServer listens on port 18765 and logs each message it receives. The
            // finally block stops it even when an assertion fails.
            var server = SmsServer.Server.Start(18765, log);
            try
            {
                // Points the service setting at the local server so sending goes there.
                ConsoleApplication1.Properties.Settings.Default["ConsoleApplication1_update_Service"] = "http://127.0.0.1:18765/Service.asmx";
                // Phones are separated by newlines. The trailing newline must not produce a third
                // message, since exactly 2 are expected.
                SMSTransmit page = Ui.Show(new SMSTransmit("13800000001\n13800000002\n"));
                Assert.Equal("短信发送", page.Text);
                Set(page, "textBox_Content", "生日快乐");
                Click(page, "button_Send");
                Assert.Equal(new[] { "成功发送短信 2 条！" }, Ui.Messages);
                // Each log line is the phone number, a tab, then the content.
                Assert.Equal(new[] { "13800000001\t生日快乐", "13800000002\t生日快乐" }, File.ReadAllLines(log));
            }
            finally { server.Stop(); }
        }
    }
}
