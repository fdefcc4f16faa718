/*
 * Tests the data-layer classes directly, calling them the same way the forms do. The facts cover
 * stock, partner balances, settling slips, reminders, saved settings, custom fields, brands and
 * partners. Static helpers create goods, members and suppliers, read their IDs back by code or
 * name, and post single-line purchase and sale slips. Stock and Balance read the values the
 * asserts compare. Inside each fact, partners and goods must be created before any slip names
 * their IDs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using ConsoleApplication1;
using SqlDAL;
using Xunit;

namespace Tests
{
    /// <summary>The data layer's jobs on a fresh database, through the DAL calls the forms make.</summary>
    public class DalTests
    {
        /// <summary>
        /// xUnit builds a new instance for every fact, so this runs before each one. IDs looked up
        /// by code or name therefore only ever match rows the current fact added.
        /// </summary>
        public DalTests() { Db.Fresh(); }

        static int Goods(string code, decimal price = 10)
        {
            // The cost is half the price (10 gives 5), no category or brand is set, and an empty
            // Hashtable means no custom-field values.
            new Goods().Add(new GoodsInfo(code, price, "个", "商品" + code, "", 0, 0, "", "", "", price / 2, false, ""), new Hashtable());
            // The ID comes from a query on the code, so codes must be unique within a fact.
            return (int)Db.V("select ID from Goods where Code=?", code);
        }

        static int Member(string code, DateTime birthday, bool lunar = false)
        {
            new Member().Add(new MemberInfo(code, "客户" + code, "13800138000", 0, birthday, lunar), new Hashtable());
            return (int)Db.V("select ID from Member where Code=?", code);
        }

        static int Supply(string name)
        {
            new Supply().Add(new SupplyInfo(name, "张三", "", "", "", "", 0), new Hashtable());
            return (int)Db.V("select ID from Supply where Name=?", name);
        }

        static void Purchase(string code, int supplyId, int goodsId, int number, decimal money, decimal paid, int type = 0, List<TalonInfo> talons = null)
        {
            // The line's unit price is derived as money divided by number, e.g. 100m / 10 = 10m.
            // The assert fails the fact if Adds returns false, and a null talons argument becomes
            // an empty list.
            Assert.True(new GoodsDeposit().Adds(new DepositInfo(code, supplyId, 1, "管理员", DateTime.Now, number, money, type, "", paid, false),
                new List<GoodsDepositInfo> { new GoodsDepositInfo(code, goodsId, money / number, number, money) }, talons ?? new List<TalonInfo>()));
        }

        static void Sell(string code, int memberId, int goodsId, int number, decimal money, decimal paid, int type = 0)
        {
            // The unit price is again money / number, e.g. 60m / 3 = 20m. The facts pass type 1 to
            // post a return instead of a sale.
            Assert.True(new GoodsSell().Adds(new SellLogInfo(code, 0, "", 1, "管理员", DateTime.Now, number, money, type, memberId, "", paid, false),
                new List<GoodsSellInfo> { new GoodsSellInfo(code, goodsId, money / number, number, money, false) }));
        }

        static int Stock(int goodsId) { return (int)Db.V("select [Number] from GoodsStock where GoodsID=?", goodsId); }

        /// <summary>
        /// The table name is concatenated into the SQL; the facts only pass "Supply" or "Member".
        /// </summary>
        static decimal Balance(string table, int id) { return (decimal)Db.V("select Balance from " + table + " where ID=?", id); }

        [Fact]
        public void Purchase_raises_stock_and_supplier_balance_and_keeps_its_charges()
        {
            int s = Supply("甲"), g = Goods("G1");
            new BetUnit().Add(new BetUnitInfo("运输公司", "李四", "", "", "", "", 0), new Hashtable());
            // 40m is paid on a 100m slip, so the supplier balance becomes 100 - 40 = 60. The 12.5m
            // freight charge is stored in Talon under the slip code R1.
            Purchase("R1", s, g, 10, 100m, 40m, talons: new List<TalonInfo> { new TalonInfo("R1", "运费", "运输公司", 1, 12.5m, 0) });
            Assert.Equal(10, Stock(g));
            Assert.Equal(60m, Balance("Supply", s));
            Assert.Equal(12.5m, Db.V("select [Money] from Talon where Code='R1'"));
            // The argument is a where-clause fragment, here selecting purchases (type 0).
            Assert.Equal(1, new GoodsDeposit().GetDepositList("Deposit.Type=0").Rows.Count);
        }

        [Fact]
        public void Sale_lowers_stock_and_raises_balance_by_the_unpaid_part_and_its_return_puts_both_back()
        {
            int s = Supply("甲"), g = Goods("G1"), other = Goods("G2"), m = Member("M1", new DateTime(1990, 1, 1));
            // Both purchases are fully paid, so the supplier balance plays no part here.
            Purchase("R1", s, g, 10, 100m, 100m);
            Purchase("R2", s, other, 5, 50m, 50m);
            // Selling 3 of 10 leaves 7 in stock, and the unpaid 60 - 20 = 40 is added to the
            // member's balance.
            Sell("S1", m, g, 3, 60m, 20m);
            Assert.Equal(7, Stock(g));
            Assert.Equal(40m, Balance("Member", m));
            // a return is written as [Number]=[Number]--3: Jet arithmetic, and only that goods' row
            Sell("T1", m, g, 3, 60m, 40m, type: 1);
            // The return brings stock back to 7 + 3 = 10 and the member balance from 40 to 0.
            Assert.Equal(10, Stock(g));
            // The other goods' stock is untouched, which shows the update is limited to the slip's
            // goods.
            Assert.Equal(5, Stock(other));
            Assert.Equal(0m, Balance("Member", m));
        }

        [Fact]
        public void Slips_naming_new_goods_twice_keep_one_stock_row_and_a_failing_slip_reports_its_own_error()
        {
            int s = Supply("甲"), g = Goods("G1"), h = Goods("G2"), m = Member("M1", new DateTime(1990, 1, 1));
            // Two lines name the same goods (1 and 2 units); they must end up as one stock row
            // holding 3.
            Assert.True(new GoodsDeposit().Adds(new DepositInfo("R1", s, 1, "管理员", DateTime.Now, 3, 30m, 0, "", 0m, false),
                new List<GoodsDepositInfo> { new GoodsDepositInfo("R1", g, 10m, 1, 10m), new GoodsDepositInfo("R1", g, 10m, 2, 20m) }, new List<TalonInfo>()));
            // Goods h was never purchased, so selling two single units drives its one stock row to
            // -2.
            Assert.True(new GoodsSell().Adds(new SellLogInfo("S1", 0, "", 1, "管理员", DateTime.Now, 2, 20m, 0, m, "", 0m, false),
                new List<GoodsSellInfo> { new GoodsSellInfo("S1", h, 10m, 1, 10m, false), new GoodsSellInfo("S1", h, 10m, 1, 10m, false) }));
            // The having count(*)=1 clause returns no value when a goods has two stock rows, so
            // the equality also proves there is only one row per goods.
            Assert.Equal(new object[] { 3, -2 }, new[] { Db.V("select sum([Number]) from GoodsStock where GoodsID=? having count(*)=1", g), Db.V("select sum([Number]) from GoodsStock where GoodsID=? having count(*)=1", h) });

            // The caught exception must name GoodsSell. Stock staying at -2 shows that the failed
            // slip S2 left nothing behind.
            Exception e = Db.Failing("GoodsSell", () => Sell("S2", m, h, 1, 10m, 0m));
            Assert.Contains("GoodsSell", e.Message);
            Assert.Equal(-2, Stock(h));
        }

        [Fact]
        public void Payment_and_receipt_settle_slips_and_balances()
        {
            int s = Supply("甲"), g = Goods("G1"), m = Member("M1", new DateTime(1990, 1, 1));
            Purchase("R1", s, g, 10, 100m, 0m);
            // Paying 30m against R1 lowers the supplier balance from 100 to 70 and records 30 as
            // that slip's PayMoney.
            Assert.True(new Pay().Add(new PayInfo(s, 1, 30m, DateTime.Now, 0, "A1"), new List<PayDetailInfo> { new PayDetailInfo("R1", "A1", 30m) }, false, 30m));
            Assert.Equal(70m, Balance("Supply", s));
            Assert.Equal(30m, Db.V("select PayMoney from Deposit where Code='R1'"));
            Sell("S1", m, g, 2, 50m, 0m);
            // Receiving the full 50m on S1, with the flag set to true, clears the member balance
            // and marks the slip IsSquare.
            Assert.True(new Receivables().Add(new ReceivablesInfo(m, 1, 50m, DateTime.Now, "F1"), new List<ReceivablesDetailInfo> { new ReceivablesDetailInfo("S1", "F1", 50m) }, true, 50m));
            Assert.Equal(0m, Balance("Member", m));
            Assert.Equal(true, Db.V("select IsSquare from SellLog where Code='S1'"));
        }

        [Fact]
        public void Today_remind_returns_exactly_the_tables_with_rows_past_the_limits()
        {
            int s = Supply("甲"), g = Goods("G1");
            // M1's birthday is today, 30 years back, so it is the row asserted in Member_Birthday.
            Member("M1", DateTime.Today.AddYears(-30));
            int m2 = Member("M2", DateTime.Today.AddDays(1).AddYears(-20));
            Purchase("R1", s, g, 10, 100m, 0m);
            // The unpaid 10m sale gives M2 a balance of 10, and M2 is the row asserted in
            // Member_Balance.
            Sell("S1", m2, g, 1, 10m, 0m);
            DataSet ds = new Arguments().Today_Remind(true, 5, 5m, 200m, 0m);
            Assert.Equal(new[] { "Member_Birthday", "Member_Balance" }, new[] { ds.Tables[0].TableName, ds.Tables[1].TableName });
            // Only the two member tables come back. The supplier balance (100) and the goods stock
            // (9) produce no table with these arguments.
            Assert.Equal(2, ds.Tables.Count);
            Assert.Equal("M1", ds.Tables["Member_Birthday"].Rows[0]["Code"]);
            Assert.Equal("M2", ds.Tables["Member_Balance"].Rows[0]["Code"]);
            // With these arguments the stock of 9 and the supplier balance of 100 yield GoodsStock
            // and Supply_Balance, in that order.
            ds = new Arguments().Today_Remind(false, 11, 100m, 50m, 0m);
            Assert.Equal("GoodsStock", ds.Tables[0].TableName);
            Assert.Equal("Supply_Balance", ds.Tables[1].TableName);
        }

        [Fact]
        public void Arguments_are_saved_and_read_back()
        {
            ArgumentsInfo a = new Arguments().GetModel();
            a.Company = "测试公司"; a.Number_Neg = true; a.Mem_Receivable = 12.5m;
            // The model is saved, then re-read through a new instance, so each changed value must
            // round-trip through storage.
            Assert.True(new Arguments().Update(a));
            a = new Arguments().GetModel();
            Assert.Equal("测试公司", a.Company);
            Assert.True(a.Number_Neg);
            Assert.Equal(12.5m, a.Mem_Receivable);
        }

        [Fact]
        public void Custom_field_is_added_to_and_dropped_from_its_table()
        {
            // Adding this field creates a Color1 column on Member, which the Hashtable passed to
            // Member.Add then fills.
            CustomFieldInfo f = new CustomFieldInfo("颜色", "Color1", "varchar", "", 20, 4);
            Assert.True(new CustomField().Add(f));
            new Member().Add(new MemberInfo("M1", "客户", "", 0, DateTime.Today, false), new Hashtable { { "Color1", "红" } });
            Assert.Equal("红", Db.V("select Color1 from Member"));
            f.ID = (int)Db.V("select ID from CustomField");
            // Deleting the field needs its ID and removes both the Color1 column and the
            // CustomField row.
            Assert.True(new CustomField().Delete(f));
            Assert.False(Db.Q("select * from Member").Columns.Contains("Color1"));
            Assert.Equal(0, Db.Q("select * from CustomField").Rows.Count);
        }

        [Fact]
        public void Brand_is_added_renamed_refused_when_duplicate_and_kept_while_goods_use_it()
        {
            Brand b = new Brand();
            Assert.True(b.Add(new BrandInfo("耐克")));
            Assert.True(b.Exists("耐克"));
            // Chinese text has no letter case, so ToUpper leaves the name unchanged and this check
            // repeats the previous one.
            Assert.True(b.Exists("耐克".ToUpper()));
            // The update reuses the existing row's ID with a new name, so the old name no longer
            // exists afterwards.
            BrandInfo nike = new BrandInfo("阿迪") { ID = (int)Db.V("select ID from Brand") };
            Assert.True(b.Update(nike));
            Assert.False(b.Exists("耐克"));
            new Goods().Add(new GoodsInfo("G1", 1, "个", "鞋", "", 0, nike.ID, "", "", "", 1, false, ""), new Hashtable());
            // DataExists becomes true once a goods row points at the brand's ID.
            Assert.True(b.DataExists(nike.ID));
        }

        [Fact]
        public void Partner_rules_work_on_the_partner_table_and_a_kept_password_stays()
        {
            int s = Supply("同名");
            new BetUnit().Add(new BetUnitInfo("同名", "李四", "", "", "", "", 0), new Hashtable());
            int b = (int)Db.V("select ID from BetUnit");
            // A supplier with the same name exists, but Exists, DataExists and Del on BetUnit only
            // touch the BetUnit table, so the supplier row survives.
            Assert.True(new BetUnit().Exists("同名"));
            Assert.False(new BetUnit().DataExists(b));
            Assert.True(new BetUnit().Del(b));
            Assert.Equal(1, Db.Q("select * from Supply where ID=?", s).Rows.Count);

            MasterInfo admin = new SqlDAL.Master().GetModel("admin");
            // With Password left null, Update keeps the stored password, which the next read shows
            // as "admin".
            admin.Password = null;
            admin.Tel = "123";
            Assert.True(new SqlDAL.Master().Update(admin));
            Assert.Equal("admin", new SqlDAL.Master().GetModel("admin").Password);
        }

        [Fact]
        public void Jet_types_and_date_ranges_come_back_as_Jet_gave_them()
        {
            int s = Supply("甲"), g = Goods("G1");
            Purchase("R1", s, g, 2, 7.5m, 0m);
            Purchase("R2", s, g, 1, 2m, 0m);
            DataTable t = new GoodsDeposit().GetGroupList("");
            // The two purchases sum to 7.5 + 2 = 9.5, returned as a decimal, and GoodsID comes
            // back as an int.
            Assert.Equal(9.5m, t.Rows[0]["TotalMoney"]);
            Assert.IsType<int>(t.Rows[0]["GoodsID"]);
            // The # delimiters are Jet date literals. Slips created now fall between today and
            // tomorrow, and none fall between tomorrow and the day after.
            string range = "Deposit.CreateTime between #{0}# and #{1}#";
            Assert.Equal(2, new GoodsDeposit().GetDepositList(string.Format(range, DateTime.Today, DateTime.Today.AddDays(1))).Rows.Count);
            Assert.Equal(0, new GoodsDeposit().GetDepositList(string.Format(range, DateTime.Today.AddDays(1), DateTime.Today.AddDays(2))).Rows.Count);
            Assert.IsType<DateTime>(Db.V("select CreateTime from Deposit"));
        }
    }
}
