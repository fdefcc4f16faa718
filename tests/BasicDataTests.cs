/*
 * Drives the basic-data pages, pickers and set dialogs from the outside. Each test builds its
 * records with the DAL classes or raw SQL, opens a page, and queues a dialog handler before the
 * toolbar click that opens the dialog. It then checks the tables, the messages shown, the newest
 * SummaryLog line and the grid. The helpers below add one record each and return its ID looked up
 * by code or name, for later assertions and for rows that reference it.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using ConsoleApplication1;
using SqlDAL;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>
    /// Basic data: customers, suppliers, partners, staff and brands through the pages as Main opens
    /// them, the pickers the slips open, and the rules their dialogs enforce.
    /// </summary>
    public class BasicDataTests
    {
        /// <summary>
        /// xUnit builds a new instance for every Fact, so this runs before each test: every test
        /// starts after Db.Fresh() and Ui.Reset(), with the admin master as Program.CurrMaster.
        /// </summary>
        public BasicDataTests()
        {
            Db.Fresh();
            Ui.Reset();
            Program.CurrMaster = new SqlDAL.Master().GetModel("admin");
        }

        /// <summary>
        /// Counts the rows in the whole table; the refusal tests use it to show that a blocked save
        /// or delete left the table as it was.
        /// </summary>
        static int Count(string table) { return Db.Q("select * from " + table).Rows.Count; }
        /// <summary>
        /// Returns the log line with the highest ID; action tests compare it with the exact text an
        /// add, edit or delete should write, such as 添加客户；客户名称：王五 after adding that customer.
        /// </summary>
        static object LastLog() { return Db.V("select Content from SummaryLog order by ID desc"); }

        /// <summary>Makes the row whose cell in the column shows the text the current one.</summary>
        static void Select(Form page, string column, string text)
        {
            DataGridView grid = Grid(page);
            // First throws if no row shows the text, and an empty cell in an earlier row would
            // throw on ToString. Setting CurrentCell moves the current row, which the Edit and
            // Delete buttons are then expected to use.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == text).Cells[column];
        }

        static int Member(string code, string name)
        {
            // The fixed birthday 1990-05-06 is what the edit test later expects to survive a save
            // that never touches it; the ID is read back by the code just added.
            new Member().Add(new MemberInfo(code, name, "", 0, new DateTime(1990, 5, 6), false), new Hashtable());
            return (int)Db.V("select ID from Member where Code=?", code);
        }

        static int Supply(string name)
        {
            // The contact passed here is what the supplier edit test expects its dialog to show
            // before the contact is changed.
            new Supply().Add(new SupplyInfo(name, "张三", "", "", "", "", 0), new Hashtable());
            return (int)Db.V("select ID from Supply where Name=?", name);
        }

        static int BetUnit(string name, string bank = "", string baccount = "")
        {
            // Bank and account default to empty; the partner edit test passes them to check that
            // editing another field keeps them.
            new BetUnit().Add(new BetUnitInfo(name, "李四", "", "", bank, baccount, 0), new Hashtable());
            return (int)Db.V("select ID from BetUnit where Name=?", name);
        }

        static int Staff(string name)
        {
            // The ID is looked up by name, so this helper relies on staff names being unique,
            // which the duplicate test expects the dialog to enforce.
            new Staff().Add(new StaffInfo("", name, "", 0, ""));
            return (int)Db.V("select ID from Staff where Name=?", name);
        }

        // ---- customers (客户设置) ----

        [Fact]
        public void Member_add_saves_the_customer_from_FormMemberSet_and_logs_it()
        {
            FormMember page = Ui.Show(new FormMember());
            Assert.Equal("客户设置", page.Text);
            // The handler is queued before the Add click because the dialog it fills is opened by
            // that click; it closes the dialog itself after saving.
            Ui.OnDialog(d =>
            {
                Set(d, "textBox_Code", "C01"); Set(d, "textBox_Name", "王五"); Set(d, "textBox_Tel", "13800138000");
                Click(d, "button_Keep");
                d.Close();
            });
            Tool(page, "toolStripButton_Add");
            Assert.Equal("王五", Db.V("select Name from Member where Code='C01'"));
            Assert.Equal("13800138000", Db.V("select Phone from Member where Code='C01'"));
            Assert.Contains("添加成功！", Ui.Messages);
            Assert.Equal("添加客户；客户名称：王五", LastLog());
            // Row 0 showing the new name means the page reloaded its grid once the dialog ended.
            Assert.Equal("王五", Grid(page).Rows[0].Cells["Column_Name"].Value);
        }

        [Fact]
        public void Member_edit_updates_the_selected_customer_and_keeps_the_birthday()
        {
            Member("C01", "王五");
            // A second customer makes sure the edit goes to the selected row rather than the
            // first; the C01 check below shows the other row is untouched.
            int id = Member("C02", "赵六");
            FormMember page = Ui.Show(new FormMember());
            Select(page, "Column_Name", "赵六");
            Ui.OnDialog(d => { Set(d, "textBox_Name", "赵七"); Click(d, "button_Keep"); });
            Tool(page, "toolStripButton_Edit");
            Assert.Equal("赵七", Db.V("select Name from Member where ID=?", id));
            // The handler never sets the birthday, so this checks that saving the edit does not
            // overwrite it.
            Assert.Equal(new DateTime(1990, 5, 6), Db.V("select Birthday from Member where ID=?", id));
            Assert.Equal("王五", Db.V("select Name from Member where Code='C01'"));
            Assert.Equal("修改客户；客户名称：赵七", LastLog());
        }

        [Fact]
        public void Member_delete_is_refused_while_a_sale_uses_the_customer()
        {
            int id = Member("C01", "王五");
            // A sale row pointing at the customer blocks the first delete; once it is removed, the
            // same click on the same page succeeds and the grid empties.
            Db.Q("insert into SellLog (Code, MemberID) values ('S1', ?)", id);
            FormMember page = Ui.Show(new FormMember());
            Select(page, "Column_Name", "王五");
            Tool(page, "toolStripButton_Delete");
            Assert.Contains("此客户已使用，不能删除！", Ui.Messages);
            Assert.Equal(1, Count("Member"));

            Db.Q("delete from SellLog");
            Tool(page, "toolStripButton_Delete");
            Assert.Equal(0, Count("Member"));
            Assert.Equal(0, Grid(page).Rows.Count);
            Assert.Equal("删除客户；客户名称：王五", LastLog());
        }

        // ---- suppliers (供货商设置) ----

        [Fact]
        public void Supply_add_saves_through_FormSupplySet()
        {
            FormSupply page = Ui.Show(new FormSupply());
            Assert.Equal("供货商设置", page.Text);
            Ui.OnDialog(d =>
            {
                Set(d, "textBox_Name", "甲厂"); Set(d, "textBox_Link", "张三"); Set(d, "textBox_Bank", "工行"); Set(d, "textBox_Baccount", "6222");
                Click(d, "button_Keep");
                d.Close();
            });
            Tool(page, "toolStripButton_Add");
            // Linkmen and Baccount are the columns the contact and account boxes are expected to
            // fill.
            Assert.Equal("张三", Db.V("select Linkmen from Supply where Name='甲厂'"));
            Assert.Equal("6222", Db.V("select Baccount from Supply where Name='甲厂'"));
            Assert.Equal("添加供货商；供货商名称：甲厂", LastLog());
            Assert.Equal(1, Grid(page).Rows.Count);
        }

        [Fact]
        public void Supply_edit_updates_the_selected_supplier()
        {
            int id = Supply("甲厂");
            FormSupply page = Ui.Show(new FormSupply());
            Select(page, "Column_Name", "甲厂");
            string shown = null;
            Ui.OnDialog(d =>
            {
                // Read as the dialog opens, before any change, to prove the dialog is filled from
                // the selected supplier.
                shown = Ui.Get<TextBox>(d, "textBox_Link").Text;
                Set(d, "textBox_Link", "李四"); Set(d, "textBox_Bank", "农行");
                Click(d, "button_Keep");
            });
            Tool(page, "toolStripButton_Edit");
            Assert.Equal("张三", shown);
            Assert.Equal("李四", Db.V("select Linkmen from Supply where ID=?", id));
            Assert.Equal("农行", Db.V("select Bank from Supply where ID=?", id));
            // Column_Linkmen on row 0 shows that the page reloaded after the edit.
            Assert.Equal("李四", Grid(page).Rows[0].Cells["Column_Linkmen"].Value);
        }

        [Fact]
        public void Supply_delete_is_refused_while_a_purchase_uses_the_supplier()
        {
            int id = Supply("甲厂");
            // A Deposit row with this SupplyID is the purchase that blocks deletion until it is
            // removed.
            Db.Q("insert into Deposit (Code, SupplyID) values ('R1', ?)", id);
            FormSupply page = Ui.Show(new FormSupply());
            Select(page, "Column_Name", "甲厂");
            Tool(page, "toolStripButton_Delete");
            Assert.Contains("此供货商已使用，不能删除！", Ui.Messages);
            Assert.Equal(1, Count("Supply"));

            Db.Q("delete from Deposit");
            Tool(page, "toolStripButton_Delete");
            Assert.Equal(0, Count("Supply"));
            Assert.Equal("删除供货商；供货商名称：甲厂", LastLog());
        }

        // ---- partners (往来单位设置) ----

        [Fact]
        public void BetUnit_add_saves_through_FormBetUnitSet()
        {
            FormBetUnit page = Ui.Show(new FormBetUnit());
            Assert.Equal("往来单位设置", page.Text);
            Ui.OnDialog(d =>
            {
                Set(d, "textBox_Name", "运输公司"); Set(d, "textBox_Link", "李四");
                Click(d, "button_Keep");
                d.Close();
            });
            Tool(page, "toolStripButton_Add");
            Assert.Equal("李四", Db.V("select Linkmen from BetUnit where Name='运输公司'"));
            // Supply staying empty shows that the partner dialog writes only to BetUnit.
            Assert.Equal(0, Count("Supply"));
            Assert.Equal(1, Grid(page).Rows.Count);
        }

        [Fact]
        public void BetUnit_edit_updates_the_selected_partner_and_keeps_its_bank()
        {
            int id = BetUnit("运输公司", "工商银行", "6222");
            FormBetUnit page = Ui.Show(new FormBetUnit());
            Select(page, "Column_Name", "运输公司");
            Ui.OnDialog(d => { Set(d, "textBox_Address", "北京路1号"); Click(d, "button_Keep"); });
            Tool(page, "toolStripButton_Edit");
            // Only the address is changed; Assert.Equal compares the two arrays item by item, so
            // bank and account must come back exactly as the helper stored them.
            Assert.Equal(new object[] { "北京路1号", "工商银行", "6222" }, Db.Q("select Address,Bank,Baccount from BetUnit where ID=?", id).Rows[0].ItemArray);
            Assert.Equal("北京路1号", Grid(page).Rows[0].Cells["Column_Address"].Value);
        }

        [Fact]
        public void BetUnit_delete_is_refused_while_a_charge_uses_the_partner()
        {
            int id = BetUnit("运输公司");
            // An unrelated supplier is added so the final count shows that deleting a partner
            // leaves suppliers alone.
            Supply("甲厂");
            // A Talon charge row pointing at the partner is what blocks the first delete.
            Db.Q("insert into Talon (BetUnitID, Code, Name) values (?, 'R1', '运费')", id);
            FormBetUnit page = Ui.Show(new FormBetUnit());
            Select(page, "Column_Name", "运输公司");
            Tool(page, "toolStripButton_Delete");
            Assert.Contains("此往来单位已使用，不能删除！", Ui.Messages);
            Assert.Equal(1, Count("BetUnit"));

            Db.Q("delete from Talon");
            Tool(page, "toolStripButton_Delete");
            Assert.Equal(0, Count("BetUnit"));
            Assert.Equal(1, Count("Supply"));
        }

        // ---- staff (员工设置) ----

        [Fact]
        public void Staff_add_saves_through_the_staff_dialog()
        {
            FormStaff page = Ui.Show(new FormStaff());
            Assert.Equal("员工设置", page.Text);
            Ui.OnDialog(d =>
            {
                // Index 1 of the sex list is expected to be stored as Sex = 1 and shown as 女 in
                // the grid, as the asserts below check.
                Set(d, "textBox_Name", "小李"); Ui.Get<ComboBox>(d, "comboBox_Sex").SelectedIndex = 1;
                Set(d, "textBox_Tel", "88886666"); Set(d, "textBox_Address", "东街"); Set(d, "textBox_Remark", "收银");
                Click(d, "button_Keep");
                d.Close();
            });
            Tool(page, "toolStripButton_Add");
            StaffInfo s = new Staff().GetStaffItem("小李");
            Assert.Equal(new object[] { 1, "88886666", "东街", "收银" }, new object[] { s.Sex, s.Telephone, s.Address, s.Remark });
            Assert.Equal("女", Grid(page).Rows[0].Cells["Column_Sex"].Value);
            Assert.Equal("添加员工；员工姓名：小李", LastLog());
        }

        [Fact]
        public void Staff_edit_renames_the_selected_employee()
        {
            int id = Staff("小李");
            FormStaff page = Ui.Show(new FormStaff());
            Select(page, "Column_Name", "小李");
            Ui.OnDialog(d => { Set(d, "textBox_Name", "小王"); Click(d, "button_Keep"); });
            Tool(page, "toolStripButton_Edit");
            Assert.Equal("小王", Db.V("select Name from Staff where ID=?", id));
            Assert.Equal("小王", Grid(page).Rows[0].Cells["Column_Name"].Value);
        }

        [Fact]
        public void Staff_delete_removes_the_selected_employee_unless_declined()
        {
            Staff("小李");
            FormStaff page = Ui.Show(new FormStaff());
            Select(page, "Column_Name", "小李");
            // Staff delete is expected to ask first: answering No leaves the row, then Yes removes
            // it and shows 删除成功.
            Ui.Answer = DialogResult.No;
            Tool(page, "toolStripButton_Delete");
            Assert.Equal(1, Count("Staff"));

            Ui.Answer = DialogResult.Yes;
            Tool(page, "toolStripButton_Delete");
            Assert.Equal(0, Count("Staff"));
            Assert.Contains("删除成功", Ui.Messages);
        }

        // ---- brands (品牌设置) ----

        [Fact]
        public void Brand_add_rename_and_delete_through_GH_Brand()
        {
            GH_Brand page = Ui.Show(new GH_Brand());
            Assert.Equal("品牌设置", page.Text);
            ListBox list = Ui.Get<ListBox>(page, "listBox1");
            // The brand dialog is filled through textBox1 and confirmed with button_OK rather than
            // button_Keep.
            Ui.OnDialog(d => { Set(d, "textBox1", "耐克"); Click(d, "button_OK"); });
            Tool(page, "toolStripButton_Add");
            Assert.Equal(1, Count("Brand"));

            // Edit and Delete act on the list's selected item, so index 0 is selected again before
            // each of them.
            list.SelectedIndex = 0;
            Ui.OnDialog(d => { Set(d, "textBox1", "阿迪"); Click(d, "button_OK"); });
            Tool(page, "toolStripButton_Edit");
            Assert.Equal("阿迪", Db.V("select Name from Brand"));
            // The log keeps both names, the new one first and then the old one.
            Assert.Equal("修改品牌；新品牌名称：阿迪,旧品牌名称：耐克", LastLog());

            list.SelectedIndex = 0;
            Tool(page, "toolStripButton_Delete");
            Assert.Equal(0, Count("Brand"));
            Assert.Equal(0, list.Items.Count);
        }

        [Fact]
        public void Brand_delete_is_refused_while_goods_use_the_brand()
        {
            new Brand().Add(new BrandInfo("耐克"));
            // The ID of the single Brand row becomes the goods row's BrandID, which is what blocks
            // the delete.
            Db.Q("insert into Goods (Code, Name, BrandID) values ('G1', '鞋', ?)", Db.V("select ID from Brand"));
            GH_Brand page = Ui.Show(new GH_Brand());
            Ui.Get<ListBox>(page, "listBox1").SelectedIndex = 0;
            Tool(page, "toolStripButton_Delete");
            Assert.Contains("此品牌已使用，不能删除！", Ui.Messages);
            Assert.Equal(1, Count("Brand"));
        }

        // ---- pickers ----

        [Fact]
        public void FormListMember_adds_a_customer_and_hands_back_the_double_clicked_row()
        {
            Member("C01", "王五");
            string name = null; int id = 0, rows = 0;
            FormListMember picker = new FormListMember();
            // The picker raises celldbclick with the row's name and ID; they are captured here for
            // the asserts after ShowDialog returns.
            picker.celldbclick += (n, i) => { name = n; id = i; };
            // The outer handler runs on the picker; inside it, a second handler is queued for the
            // customer dialog that button_Add opens, which saves C02 and closes.
            Ui.OnDialog(d =>
            {
                Ui.OnDialog(s => { Set(s, "textBox_Code", "C02"); Set(s, "textBox_Name", "赵六"); Click(s, "button_Keep"); s.Close(); });
                Click(d, "button_Add");
                // Two rows here means the picker reloaded its list with the customer just added.
                rows = Grid(d).Rows.Count;
                // Calls the double-click handler directly; DataGridViewCellEventArgs takes the
                // column first, then the row, so (2, 1) is column 2 of the second row, where the
                // new customer is expected.
                Ui.Call(d, "dataGridView1_CellDoubleClick", Grid(d), new DataGridViewCellEventArgs(2, 1));
            });
            // ShowDialog comes last because it opens the picker that the queued handler drives.
            picker.ShowDialog();
            Assert.Equal(2, rows);
            Assert.Equal("赵六", name);
            Assert.Equal(Db.V("select ID from Member where Code='C02'"), id);
        }

        [Fact]
        public void FormListSupply_hands_back_the_double_clicked_row()
        {
            Supply("甲厂");
            int second = Supply("乙厂");
            string name = null; int id = 0;
            FormListSupply picker = new FormListSupply();
            picker.celldbclick += (n, i) => { name = n; id = i; };
            // Row index 1 is the second supplier added, so the picker should hand back that
            // supplier's name and its ID.
            Ui.OnDialog(d => Ui.Call(d, "dataGridView1_CellDoubleClick", Grid(d), new DataGridViewCellEventArgs(2, 1)));
            picker.ShowDialog();
            Assert.Equal("乙厂", name);
            Assert.Equal(second, id);
        }

        [Fact]
        public void FormListStaff_adds_an_employee_and_hands_back_the_clicked_row()
        {
            string name = null; int id = 0;
            FormListStaff picker = new FormListStaff();
            // This picker answers a single click through cellclick, not a double click.
            picker.cellclick += (n, i) => { name = n; id = i; };
            Ui.OnDialog(d =>
            {
                Ui.OnDialog(s => { Set(s, "textBox_Name", "小李"); Click(s, "button_Keep"); s.Close(); });
                Click(d, "button_Add");
                // (1, 0) is column 1 of row 0, the only employee, just added through the nested
                // dialog.
                Ui.Call(d, "dataGridView1_CellClick", Grid(d), new DataGridViewCellEventArgs(1, 0));
            });
            picker.ShowDialog();
            Assert.Equal("小李", name);
            Assert.Equal(Db.V("select ID from Staff where Name='小李'"), id);
        }

        // ---- rules ----

        [Fact]
        public void Duplicate_codes_and_names_are_refused()
        {
            // One record of each kind, plus a second employee for the rename case, so every save
            // below collides with an existing code or name.
            Member("C01", "王五"); Supply("甲厂"); BetUnit("运输公司"); Staff("小李"); Staff("小王");
            new Brand().Add(new BrandInfo("耐克"));

            // The set dialogs are opened directly, without their pages, and each Keep click is
            // expected to add one message and no row.
            FormMemberSet m = Ui.Show(new FormMemberSet());
            Set(m, "textBox_Code", "C01"); Set(m, "textBox_Name", "别人"); Click(m, "button_Keep");
            FormSupplySet s = Ui.Show(new FormSupplySet());
            Set(s, "textBox_Name", "甲厂"); Set(s, "textBox_Link", "王"); Click(s, "button_Keep");
            FormBetUnitSet b = Ui.Show(new FormBetUnitSet());
            Set(b, "textBox_Name", "运输公司"); Set(b, "textBox_Link", "王"); Click(b, "button_Keep");
            FormStaffSet st = Ui.Show(new FormStaffSet());
            Set(st, "textBox_Name", "小李"); Click(st, "button_Keep");
            // Renaming the second employee to the first one's name must be refused too; the last
            // check shows the second employee kept its name.
            FormStaffSet rename = Ui.Show(new FormStaffSet(new Staff().GetStaffItem("小王")));
            Set(rename, "textBox_Name", "小李"); Click(rename, "button_Keep");
            GH_Brand page = Ui.Show(new GH_Brand());
            Ui.OnDialog(d => { Set(d, "textBox1", "耐克"); Click(d, "button_OK"); });
            Tool(page, "toolStripButton_Add");

            // Messages come in the order of the attempts: customer, supplier, partner, new
            // employee, renamed employee, brand.
            Assert.Equal(new[] { "此会员已存在！", "此供货商已存在", "此往来单位已存在", "此员工已存在", "此员工已存在", "此品牌已存在" }, Ui.Messages);
            // Staff stays at 2 because neither the new employee nor the rename was saved.
            Assert.Equal(new[] { 1, 1, 1, 2, 1 }, new[] { Count("Member"), Count("Supply"), Count("BetUnit"), Count("Staff"), Count("Brand") });
            Assert.Equal(1, Db.Q("select * from Staff where Name='小王'").Rows.Count);
        }

        [Fact]
        public void Empty_required_fields_and_bad_phones_are_refused_with_their_message()
        {
            FormMemberSet m = Ui.Show(new FormMemberSet());
            // The same dialog is saved three times, each time with one more field right: first
            // with no code, then with no name, then with a five-digit phone.
            Set(m, "textBox_Name", "王五"); Click(m, "button_Keep");
            Set(m, "textBox_Code", "C01"); Set(m, "textBox_Name", ""); Click(m, "button_Keep");
            Set(m, "textBox_Name", "王五"); Set(m, "textBox_Tel", "12345"); Click(m, "button_Keep");
            FormSupplySet s = Ui.Show(new FormSupplySet());
            // A supplier with only a name lacks its contact, which gets the general 请将信息填写完整
            // message.
            Set(s, "textBox_Name", "甲厂"); Click(s, "button_Keep");
            FormStaffSet st = Ui.Show(new FormStaffSet());
            // A phone alone is not enough for an employee, because the name is required.
            Set(st, "textBox_Tel", "88886666"); Click(st, "button_Keep");
            InputBox box = Ui.Show(new InputBox());
            bool answered = false;
            // For an empty InputBox, the click event must not fire; only the 请输入内容！ message is
            // expected.
            box.click += (t, ok) => answered = true;
            Click(box, "button_OK");

            Assert.Equal(new[] { "请填写会员编号！", "请填写会员姓名！", "电话号码格式不正确！", "请将信息填写完整", "请填写员工姓名！", "请输入内容！" }, Ui.Messages);
            Assert.False(answered);
            Assert.Equal(new[] { 0, 0, 0 }, new[] { Count("Member"), Count("Supply"), Count("Staff") });
        }

        [Fact]
        public void Custom_fields_are_saved_for_a_customer_and_a_supplier()
        {
            // Each Add must return true; the field names Hobby and Grade then become columns that
            // the queries below read from Member and Supply.
            Assert.True(new CustomField().Add(new CustomFieldInfo("爱好", "Hobby", "varchar", "", 50, 4)));
            // A select field with the options A|B|C is expected to appear in the dialog as a
            // ComboBox listing them.
            Assert.True(new CustomField().Add(new CustomFieldInfo("等级", "Grade", "select", "A|B|C", 10, 2)));

            FormMember members = Ui.Show(new FormMember());
            Ui.OnDialog(d =>
            {
                Set(d, "textBox_Code", "C01"); Set(d, "textBox_Name", "王五");
                // Custom fields appear as controls named after the field inside alGroupBox1, so
                // the value is set by looking up that name.
                Ui.Get<Control>(d, "alGroupBox1").Controls["Hobby"].Text = "钓鱼";
                Click(d, "button_Keep");
                d.Close();
            });
            Tool(members, "toolStripButton_Add");
            Assert.Equal("钓鱼", Db.V("select Hobby from Member where Code='C01'"));

            FormSupply supplies = Ui.Show(new FormSupply());
            Ui.OnDialog(d =>
            {
                Set(d, "textBox_Name", "甲厂"); Set(d, "textBox_Link", "张三");
                ((ComboBox)Ui.Get<Control>(d, "alGroupBox1").Controls["Grade"]).SelectedItem = "B";
                Click(d, "button_Keep");
                d.Close();
            });
            Tool(supplies, "toolStripButton_Add");
            Assert.Equal("B", Db.V("select Grade from Supply where Name='甲厂'"));

            // The edit dialog shows the stored value and saves the new one.
            Select(supplies, "Column_Name", "甲厂");
            object stored = null;
            Ui.OnDialog(d =>
            {
                ComboBox grade = (ComboBox)Ui.Get<Control>(d, "alGroupBox1").Controls["Grade"];
                stored = grade.SelectedItem;
                grade.SelectedItem = "C";
                Click(d, "button_Keep");
            });
            Tool(supplies, "toolStripButton_Edit");
            Assert.Equal("B", stored);
            Assert.Equal("C", Db.V("select Grade from Supply where Name='甲厂'"));
        }
    }
}
