/*
 * Drives the goods screens as a user would: the category tree and goods grid with their dialogs,
 * the custom-field settings page, and the goods picker the slips open. Every fact resets the data
 * and runs as the admin account. Each check then compares what the forms show and the messages
 * they raise with rows read straight from the database. Where a toolbar click or link opens a
 * dialog, the steps for that dialog are set up before the click. Nested dialogs are set up in the
 * order they will open.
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
    /// Goods: the category tree and goods of 商品资料 with their dialogs, the goods picker the slips
    /// open, and the custom fields of 属性设置.
    /// </summary>
    public class GoodsTests
    {
        public GoodsTests()
        {
            Db.Fresh();
            Ui.Reset();
            // Program.CurrMaster is set to the admin model so the forms under test have a current
            // account.
            Program.CurrMaster = new SqlDAL.Master().GetModel("admin");
        }

        /// <summary>
        /// Reads the newest SummaryLog entry (highest ID), so it must be called straight after the
        /// form action being checked.
        /// </summary>
        static object LastLog() { return Db.V("select Content from SummaryLog order by ID desc"); }

        static int Goods(string code, int classId = 0, Hashtable custom = null)
        {
            // Category defaults to 0, the cost is 5, and custom-field values default to an empty
            // Hashtable.
            new Goods().Add(new GoodsInfo(code, 10m, "个", "商品" + code, "", classId, 0, "", "", "", 5m, false, ""), custom ?? new Hashtable());
            return (int)Db.V("select ID from Goods where Code=?", code);
        }

        /// <summary>A purchase slip (its lines make the goods "used").</summary>
        static int Purchase(string code, int goodsId)
        {
            // The supplier name is built from the slip code (R1 gives 供货商R1), so each purchase
            // gets its own supplier.
            new Supply().Add(new SupplyInfo("供货商" + code, "张三", "", "", "", "", 0), new Hashtable());
            int s = (int)Db.V("select ID from Supply where Name=?", "供货商" + code);
            Assert.True(new GoodsDeposit().Adds(new DepositInfo(code, s, 1, "管理员", DateTime.Now, 2, 10m, 0, "", 0m, false),
                new List<GoodsDepositInfo> { new GoodsDepositInfo(code, goodsId, 5m, 2, 10m) }, new List<TalonInfo>()));
            return s;
        }

        /// <summary>
        /// The custom-field editors sit in alGroupBox1 and are named after their field.
        /// </summary>
        static Control Custom(Form d, string field) { return Ui.Get<Control>(d, "alGroupBox1").Controls[field]; }

        /// <summary>
        /// Answers the next text prompt by filling textBox1 and pressing OK.
        /// </summary>
        static void InputText(string text) { Ui.OnDialog(d => { Set(d, "textBox1", text); Click(d, "button_OK"); }); }

        // ---- categories and goods (商品资料) ----

        [Fact]
        public void Category_added_under_the_chosen_one_renamed_refused_while_used_then_deleted_with_its_children()
        {
            FormGoods page = Ui.Show(new FormGoods(true));
            Assert.Equal("商品资料", page.Text);
            TreeView tree = Ui.Get<TreeView>(page, "treeView1");
            InputText("饮料");
            Tool(page, "toolStripButton_ClassAdd");
            int drink = (int)Db.V("select ID from GoodsClass where ClassName='饮料'");
            // Selecting the new 饮料 node makes the next category its child, as the ParentID check
            // confirms.
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            InputText("茶饮");
            Tool(page, "toolStripButton_ClassAdd");
            Assert.Equal(drink, Db.V("select ParentID from GoodsClass where ClassName='茶饮'"));
            Assert.Equal("茶饮", tree.SelectedNode.Nodes[0].Text);
            // A duplicate name is refused, and its message is the first one raised in this fact.
            InputText("饮料");
            Tool(page, "toolStripButton_ClassAdd");
            Assert.Equal(new[] { "此类别已存在" }, Ui.Messages);

            InputText("饮品");
            // 饮料 is still selected, so it is the node renamed. The log records both the new and
            // the old name.
            Tool(page, "toolStripButton_ClassEdit");
            Assert.Equal("饮品", Db.V("select ClassName from GoodsClass where ID=?", drink));
            Assert.Equal("修改商品类别；新类别名称：饮品,旧类别名称：饮料", LastLog());

            int tea = (int)Db.V("select ID from GoodsClass where ClassName='茶饮'");
            int g = Goods("T1", tea);
            // Selecting the root and then the child again forces a fresh selection. The grid then
            // lists T1, which belongs to the subcategory 茶饮.
            tree.SelectedNode = tree.Nodes[0];
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            Assert.Equal("T1", Grid(page).Rows[0].Cells["Column_Code"].Value);
            // The delete is refused because goods exist in a child category, so both category rows
            // remain.
            Tool(page, "toolStripButton_ClassDelete");
            Assert.Equal("此类别下已有商品，不能删除！", Ui.Messages.Last());
            Assert.Equal(2, Db.Q("select * from GoodsClass").Rows.Count);

            new Goods().Del(g);
            // Once the goods are gone, deleting the parent also removes the child, leaving no
            // rows.
            Tool(page, "toolStripButton_ClassDelete");
            Assert.Equal(0, Db.Q("select * from GoodsClass").Rows.Count);
            Assert.Empty(tree.Nodes[0].Nodes);
        }

        [Fact]
        public void Goods_added_with_category_brand_from_List_Brand_and_custom_field_edited_recoded_and_kept_while_used()
        {
            // The category and the Origin field exist before the page opens, so the goods dialog
            // offers both.
            new GoodsClass().Add(new GoodsClassInfo("饮料", 0, "0"));
            Assert.True(new CustomField().Add(new CustomFieldInfo("产地", "Origin", "varchar", "", 20, 1)));
            FormGoods page = Ui.Show(new FormGoods(true));
            // Three dialogs open in turn: the goods dialog from Add, then the brand list from the
            // brand link, then the name prompt from that list's Add. Once the brand is created,
            // the goods dialog shows 甲牌.
            Ui.OnDialog(d =>
            {
                Set(d, "textBox_Code", "G01"); Set(d, "textBox_Name", "绿茶"); Set(d, "textBox_Unit", "瓶"); Set(d, "textBox_Price", "3.5");
                Ui.Get<ComboBox>(d, "comboBox_Class").SelectedIndex = 0;
                Custom(d, "Origin").Text = "杭州";
                Ui.Call(d, "linkLabel_Brand_LinkClicked", null, null);
                Assert.Equal("甲牌", Ui.Get<ComboBox>(d, "comboBox_Brand").Text);
                Click(d, "button_Keep");
                d.Close();
            });
            Ui.OnDialog(b => { Tool(b, "toolStripButton_Add"); b.Close(); });
            InputText("甲牌");
            Tool(page, "toolStripButton_Add");
            System.Data.DataRow row = Db.Q("select * from Goods where Code='G01'").Rows[0];
            // The price 3.5 is stored as a decimal, and the custom value is saved in its own
            // Origin column.
            Assert.Equal(new object[] { "绿茶", "瓶", 3.5m, "杭州" }, new[] { row["Name"], row["Unit"], row["Price"], row["Origin"] });
            Assert.Equal(Db.V("select ID from GoodsClass"), row["ClassID"]);
            Assert.Equal(Db.V("select ID from Brand where Name='甲牌'"), row["BrandID"]);
            Assert.Equal("甲牌", Grid(page).Rows[0].Cells["Column_Brand"].Value);

            Ui.OnDialog(d =>
            {
                // When editing, the code cannot be changed and the saved custom value is loaded
                // back.
                Assert.True(((TextBox)Ui.Get<Control>(d, "textBox_Code")).ReadOnly);
                Assert.Equal("杭州", Custom(d, "Origin").Text);
                Set(d, "textBox_Name", "红茶"); Custom(d, "Origin").Text = "云南";
                Click(d, "button_Keep");
            });
            Tool(page, "toolStripButton_Edit");
            Assert.Equal("红茶", Db.V("select Name from Goods where Code='G01'"));
            Assert.Equal("云南", Db.V("select Origin from Goods where Code='G01'"));

            // Both code boxes must hold the same new code before button9 applies it.
            Ui.OnDialog(d => { Set(d, "TextBox_NewCode", "G02"); Set(d, "textBox_ConCode", "G02"); Click(d, "button9"); });
            Tool(page, "toolStripButton_Code");
            Assert.Equal("G02", Grid(page).Rows[0].Cells["Column_Code"].Value);

            Purchase("R1", (int)row["ID"]);
            // The purchase makes G02 used, so deleting it is refused.
            Tool(page, "toolStripButton_Delete");
            Assert.Equal("此商品已使用，不能删除！", Ui.Messages.Last());
            Goods("X9", 0, new Hashtable { { "Origin", "" } });
            Ui.Call(page, "Bind");
            // After the rebind X9 is in the second row, and setting the current cell there makes
            // it the goods deleted.
            Grid(page).CurrentCell = Grid(page).Rows[1].Cells["Column_Code"];
            Tool(page, "toolStripButton_Delete");
            Assert.Equal("G02", Db.V("select Code from Goods"));
            Assert.Equal("删除商品；商品编号：X9", LastLog());
        }

        [Fact]
        public void Goods_dialog_refuses_missing_code_name_or_category_and_a_duplicate_code()
        {
            new GoodsClass().Add(new GoodsClassInfo("饮料", 0, "0"));
            // G01 already exists, so the last of the four saves below hits a duplicate code.
            Goods("G01");
            FormGoodsSet d = Ui.Show(new FormGoodsSet());
            Set(d, "textBox_Name", "绿茶");
            Ui.Get<ComboBox>(d, "comboBox_Class").SelectedIndex = 0;
            // The four saves, in order, lack a code, a name and a category, then reuse G01. Each
            // is refused with the message listed below.
            Click(d, "button_Keep");
            Set(d, "textBox_Code", "G01"); Set(d, "textBox_Name", "");
            Click(d, "button_Keep");
            Set(d, "textBox_Name", "绿茶"); Ui.Get<ComboBox>(d, "comboBox_Class").SelectedIndex = -1;
            Click(d, "button_Keep");
            Ui.Get<ComboBox>(d, "comboBox_Class").SelectedIndex = 0;
            Click(d, "button_Keep");
            d.Close();
            // Closing the dialog disposes its picture control.
            Assert.True(Ui.Get<PictureBox>(d, "myPicture1").IsDisposed);
            Assert.Equal(new[] { "请将信息填写完整", "请将信息填写完整", "请将信息填写完整", "商品货号已存在！" }, Ui.Messages);
            Assert.Equal(1, Db.Q("select * from Goods").Rows.Count);
        }

        // ---- custom fields (属性设置) ----

        [Fact]
        public void Custom_field_added_in_SetCustom_shows_in_the_goods_dialog_is_saved_then_deleted_with_its_column()
        {
            new GoodsClass().Add(new GoodsClassInfo("饮料", 0, "0"));
            SetCustom page = Ui.Show(new SetCustom());
            Assert.Equal("属性设置", page.Text);
            Set(page, "textBox_Field", "Color"); Set(page, "textBox_FieldName", "颜色"); Set(page, "textBox_Info", "红|绿");
            // Index 2 is stored as the field type "select", with its options "红|绿" kept in Info.
            Ui.Get<ComboBox>(page, "comboBox_FieldType").SelectedIndex = 2;
            TextBox length = Ui.Get<TextBox>(page, "textBox_Length");
            length.Text = "";
            length.SelectedText = "2"; length.SelectedText = "0"; // typed into the emptied number box
            Click(page, "button_Add");
            Assert.Equal(new object[] { "颜色", "select", "红|绿", 20, 1 }, Db.Q("select FieldName,FieldType,Info,Length,Type from CustomField where Field='Color'").Rows[0].ItemArray);

            // Clicking row 0 loads that field into the edit boxes so button_Edit can rename it.
            Ui.Call(page, "dataGridView1_CellClick", null, new DataGridViewCellEventArgs(1, 0));
            Set(page, "textBox_FieldName", "色彩");
            Click(page, "button_Edit");
            Assert.Equal("色彩", Db.V("select FieldName from CustomField where Field='Color'"));

            FormGoodsSet d = Ui.Show(new FormGoodsSet());
            ComboBox color = (ComboBox)Custom(d, "Color");
            // A select field appears as a combo box whose items are the Info options split at "|".
            Assert.Equal(new object[] { "红", "绿" }, color.Items.Cast<object>());
            color.SelectedItem = "绿";
            Set(d, "textBox_Code", "G01"); Set(d, "textBox_Name", "绿茶");
            Ui.Get<ComboBox>(d, "comboBox_Class").SelectedIndex = 0;
            Click(d, "button_Keep");
            d.Close();
            Assert.Equal("绿", Db.V("select Color from Goods where Code='G01'"));

            Click(page, "button_Delete");
            Assert.Equal(0, Db.Q("select * from CustomField").Rows.Count);
            Assert.False(Db.Q("select * from Goods").Columns.Contains("Color"));
            // The log names the field by its current name, 色彩.
            Assert.Equal("删除自定义属性；商品属性名称：色彩", LastLog());
        }

        // ---- goods picker (选择商品) ----

        [Fact]
        public void Picker_hands_back_the_chosen_ids_finds_by_code_and_keeps_to_the_supplier()
        {
            int a = Goods("A1"), b = Goods("B1"), c = Goods("C1");
            // Only B1 is bought from supplier s, which the supplyid filter below relies on.
            int s = Purchase("R1", b);
            FormGoods_Order f = Ui.Show(new FormGoods_Order());
            DataGridView grid = Grid(f);
            Assert.Equal(3, grid.Rows.Count);
            string got = null, type = null;
            f.celldbclick += (ids, t) => { got = ids; type = t; };
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            grid.Rows[2].Selected = true;
            Click(f, "button_OK");
            // Selected rows are returned as comma-separated IDs in grid order, with the type
            // "Goods".
            Assert.Equal(a + "," + c, got);
            Assert.Equal("Goods", type);

            f = Ui.Show(new FormGoods_Order());
            Set(f, "textBox1", "c1");
            Click(f, "button5");
            // Searching for lowercase c1 still finds C1, so the code search ignores case.
            Assert.Equal("C1", Grid(f).Rows.Cast<DataGridViewRow>().Single().Cells["Column_Code"].Value);
            f.Close();

            f = Ui.Show(new FormGoods_Order { supplyid = s });
            // With supplyid set, the picker lists only goods bought from that supplier.
            Assert.Equal("B1", Grid(f).Rows.Cast<DataGridViewRow>().Single().Cells["Column_Code"].Value);
            f.Close();
        }
    }
}
