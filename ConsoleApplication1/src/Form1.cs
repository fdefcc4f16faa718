/*
 * Navigation page of six grouped button panels, one button per page. Every button shares
 * button_Click, which matches the clicked control's Text against fixed captions. For the match it
 * passes a new instance of the page form, false, and a permission code to Program.main.showForm.
 * Captions in InitializeComponent and case labels must stay identical. The switch has no default,
 * so a button renamed without its case does nothing when clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConsoleApplication1
{
    /// <summary>
    /// 系统导航：每个页面一个按钮
    /// </summary>
    public class Form1 : BaseNormalForm
    {
        private System.ComponentModel.IContainer components = null;
        private AlSkin.AlControl.AlGroupBox groupBox1;
        private AlSkin.AlControl.AlButton button1;
        private AlSkin.AlControl.AlButton button2;
        private AlSkin.AlControl.AlButton button3;
        private AlSkin.AlControl.AlButton button4;
        private AlSkin.AlControl.AlButton button5;
        private AlSkin.AlControl.AlButton button6;
        private AlSkin.AlControl.AlButton button7;
        private AlSkin.AlControl.AlGroupBox groupBox2;
        private AlSkin.AlControl.AlButton button8;
        private AlSkin.AlControl.AlButton button9;
        private AlSkin.AlControl.AlButton button10;
        private AlSkin.AlControl.AlButton button11;
        private AlSkin.AlControl.AlButton button12;
        private AlSkin.AlControl.AlButton button13;
        private AlSkin.AlControl.AlGroupBox groupBox3;
        private AlSkin.AlControl.AlButton button14;
        private AlSkin.AlControl.AlButton button15;
        private AlSkin.AlControl.AlGroupBox groupBox4;
        private AlSkin.AlControl.AlButton button16;
        private AlSkin.AlControl.AlButton button17;
        private AlSkin.AlControl.AlButton button18;
        private AlSkin.AlControl.AlButton button19;
        private AlSkin.AlControl.AlGroupBox groupBox5;
        private AlSkin.AlControl.AlButton button20;
        private AlSkin.AlControl.AlButton button21;
        private AlSkin.AlControl.AlButton button22;
        private AlSkin.AlControl.AlButton button23;
        private AlSkin.AlControl.AlButton button24;
        private AlSkin.AlControl.AlButton button25;
        private AlSkin.AlControl.AlButton button26;
        private AlSkin.AlControl.AlButton button27;
        private AlSkin.AlControl.AlButton button28;
        private AlSkin.AlControl.AlButton button29;
        private AlSkin.AlControl.AlButton button30;
        private AlSkin.AlControl.AlButton button31;
        private AlSkin.AlControl.AlGroupBox groupBox6;
        private AlSkin.AlControl.AlButton button32;
        private AlSkin.AlControl.AlButton button33;
        private AlSkin.AlControl.AlButton button34;
        private AlSkin.AlControl.AlButton button35;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load only restyles the form; unlike the list pages, no data is read here.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
        }

        /// <summary>
        /// 按按钮文字(页面标题)打开页面，权限代码与主窗体相同
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            // Dispatch is by caption, not by control name, so two buttons with the same Text would
            // open the same page.
            switch (((Control)sender).Text)
            {
                case "客户设置":
                    // A fresh form object is built on every click; the second argument is false
                    // for every page here, and the third is that page's permission code.
                    Program.main.showForm(new FormMember(), false, "p1_4");
                    break;
                case "供货商设置":
                    Program.main.showForm(new FormSupply(), false, "p1_1");
                    break;
                case "往来单位设置":
                    Program.main.showForm(new FormBetUnit(), false, "p1_5");
                    break;
                case "员工设置":
                    Program.main.showForm(new FormStaff(), false, "p1_3");
                    break;
                case "商品资料":
                    Program.main.showForm(new FormGoods(true), false, "p2_2");
                    break;
                case "品牌设置":
                    Program.main.showForm(new GH_Brand(), false, "p1_2");
                    break;
                case "属性设置":
                    Program.main.showForm(new SetCustom(), false, "p3_3");
                    break;
                case "采购进货":
                    Program.main.showForm(new FormSpin_RK(), false, "p5_1");
                    break;
                case "采购退货":
                    Program.main.showForm(new FormReturnfactory(), false, "p5_2");
                    break;
                case "其它入库单":
                    // One form class serves both the other-inbound and other-outbound entries:
                    // true for inbound with code p5_3, false for outbound with p5_4.
                    Program.main.showForm(new FormGoods_PeriodAdd(true), false, "p5_3");
                    break;
                case "其它出库单":
                    Program.main.showForm(new FormGoods_PeriodAdd(false), false, "p5_4");
                    break;
                case "盘点录入":
                    Program.main.showForm(new FormInventoryAdd(), false, "p5_5");
                    break;
                case "盘点亏盈表":
                    // This entry sits in the stock group but uses the report code p7_13 rather
                    // than a p5 code.
                    Program.main.showForm(new FormGoodsInventory(), false, "p7_13");
                    break;
                case "商品销售":
                    Program.main.showForm(new FormGoodsSell(), false, "p4_1");
                    break;
                case "销售退货":
                    Program.main.showForm(new FormReturnSell(), false, "p4_2");
                    break;
                case "付款单":
                    // Payment and receipt entry pages use p10 codes, while their flow queries
                    // below use p11 codes.
                    Program.main.showForm(new FormPay(), false, "p10_1");
                    break;
                case "收款单":
                    Program.main.showForm(new FormReceivables(), false, "p10_2");
                    break;
                case "付款流水查询":
                    Program.main.showForm(new FormReportPay(), false, "p11_1");
                    break;
                case "收款流水查询":
                    Program.main.showForm(new FormReportReceivables(), false, "p11_2");
                    break;
                case "采购入库查询":
                    // Report classes take 0 or 1 to pick between a pair of captions: 0 for
                    // purchase inbound or sales and 1 for the matching returns. For the
                    // other-stock reports, 0 means inbound and 1 outbound. Each value has its own
                    // p7 code.
                    Program.main.showForm(new FormDan_CX(0), false, "p7_3");
                    break;
                case "采购退货查询":
                    Program.main.showForm(new FormDan_CX(1), false, "p7_4");
                    break;
                case "采购入库统计":
                    Program.main.showForm(new FormReportGoodsPur(0), false, "p7_5");
                    break;
                case "采购退货统计":
                    Program.main.showForm(new FormReportGoodsPur(1), false, "p7_6");
                    break;
                case "商品销售流水":
                    Program.main.showForm(new FormReportSell(0), false, "p7_1");
                    break;
                case "商品退货流水":
                    Program.main.showForm(new FormReportSell(1), false, "p7_2");
                    break;
                case "商品销售统计":
                    Program.main.showForm(new FormReportGoodsSell(0), false, "p7_7");
                    break;
                case "商品退货统计":
                    Program.main.showForm(new FormReportGoodsSell(1), false, "p7_8");
                    break;
                case "其它入库查询":
                    Program.main.showForm(new FormPeriod(0), false, "p7_11");
                    break;
                case "其它出库查询":
                    Program.main.showForm(new FormPeriod(1), false, "p7_12");
                    break;
                case "其它入库统计":
                    Program.main.showForm(new FormGoodsPeriod(0), false, "p7_9");
                    break;
                case "其它出库统计":
                    Program.main.showForm(new FormGoodsPeriod(1), false, "p7_10");
                    break;
                case "操作员管理":
                    // The system group uses p3 codes, which attribute setting in the base-data
                    // group also shares as p3_3.
                    Program.main.showForm(new Master(), false, "p3_5");
                    break;
                case "参数设置":
                    Program.main.showForm(new SystemSetup(), false, "p3_1");
                    break;
                case "数据管理":
                    Program.main.showForm(new SystemData(), false, "p3_2");
                    break;
                case "短信发送":
                    Program.main.showForm(new SMSTransmit(), false, "p3_4");
                    break;
            }
        }

        /// <summary>
        /// components is never assigned in this class, so only base.Dispose does real work here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons are 100 by 28 and sit in rows of six, 110 pixels apart from x 15, at y 22 with a
        /// second row at y 58. Groups are 680 wide, 65 high for one row and 101 for two, stacked 8
        /// pixels apart from y 10. For example, group 1 ends at 10 + 101 = 111, so group 2 starts
        /// at 119. Adding a button or row means shifting every later group down.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new AlSkin.AlControl.AlGroupBox();
            this.button1 = new AlSkin.AlControl.AlButton();
            this.button2 = new AlSkin.AlControl.AlButton();
            this.button3 = new AlSkin.AlControl.AlButton();
            this.button4 = new AlSkin.AlControl.AlButton();
            this.button5 = new AlSkin.AlControl.AlButton();
            this.button6 = new AlSkin.AlControl.AlButton();
            this.button7 = new AlSkin.AlControl.AlButton();
            this.groupBox2 = new AlSkin.AlControl.AlGroupBox();
            this.button8 = new AlSkin.AlControl.AlButton();
            this.button9 = new AlSkin.AlControl.AlButton();
            this.button10 = new AlSkin.AlControl.AlButton();
            this.button11 = new AlSkin.AlControl.AlButton();
            this.button12 = new AlSkin.AlControl.AlButton();
            this.button13 = new AlSkin.AlControl.AlButton();
            this.groupBox3 = new AlSkin.AlControl.AlGroupBox();
            this.button14 = new AlSkin.AlControl.AlButton();
            this.button15 = new AlSkin.AlControl.AlButton();
            this.groupBox4 = new AlSkin.AlControl.AlGroupBox();
            this.button16 = new AlSkin.AlControl.AlButton();
            this.button17 = new AlSkin.AlControl.AlButton();
            this.button18 = new AlSkin.AlControl.AlButton();
            this.button19 = new AlSkin.AlControl.AlButton();
            this.groupBox5 = new AlSkin.AlControl.AlGroupBox();
            this.button20 = new AlSkin.AlControl.AlButton();
            this.button21 = new AlSkin.AlControl.AlButton();
            this.button22 = new AlSkin.AlControl.AlButton();
            this.button23 = new AlSkin.AlControl.AlButton();
            this.button24 = new AlSkin.AlControl.AlButton();
            this.button25 = new AlSkin.AlControl.AlButton();
            this.button26 = new AlSkin.AlControl.AlButton();
            this.button27 = new AlSkin.AlControl.AlButton();
            this.button28 = new AlSkin.AlControl.AlButton();
            this.button29 = new AlSkin.AlControl.AlButton();
            this.button30 = new AlSkin.AlControl.AlButton();
            this.button31 = new AlSkin.AlControl.AlButton();
            this.groupBox6 = new AlSkin.AlControl.AlGroupBox();
            this.button32 = new AlSkin.AlControl.AlButton();
            this.button33 = new AlSkin.AlControl.AlButton();
            this.button34 = new AlSkin.AlControl.AlButton();
            this.button35 = new AlSkin.AlControl.AlButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new Point(15, 22);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 28);
            this.button1.Text = "客户设置";
            this.button1.Click += new EventHandler(this.button_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(125, 22);
            this.button2.Name = "button2";
            this.button2.Size = new Size(100, 28);
            this.button2.Text = "供货商设置";
            this.button2.Click += new EventHandler(this.button_Click);
            // 
            // button3
            // 
            this.button3.Location = new Point(235, 22);
            this.button3.Name = "button3";
            this.button3.Size = new Size(100, 28);
            this.button3.Text = "往来单位设置";
            this.button3.Click += new EventHandler(this.button_Click);
            // 
            // button4
            // 
            this.button4.Location = new Point(345, 22);
            this.button4.Name = "button4";
            this.button4.Size = new Size(100, 28);
            this.button4.Text = "员工设置";
            this.button4.Click += new EventHandler(this.button_Click);
            // 
            // button5
            // 
            this.button5.Location = new Point(455, 22);
            this.button5.Name = "button5";
            this.button5.Size = new Size(100, 28);
            this.button5.Text = "商品资料";
            this.button5.Click += new EventHandler(this.button_Click);
            // 
            // button6
            // 
            this.button6.Location = new Point(565, 22);
            this.button6.Name = "button6";
            this.button6.Size = new Size(100, 28);
            this.button6.Text = "品牌设置";
            this.button6.Click += new EventHandler(this.button_Click);
            // 
            // button7
            // 
            this.button7.Location = new Point(15, 58);
            this.button7.Name = "button7";
            this.button7.Size = new Size(100, 28);
            this.button7.Text = "属性设置";
            this.button7.Click += new EventHandler(this.button_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top;
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.BorderColor = Color.FromArgb(190, 208, 153);
            this.groupBox1.BorderStyle = AlSkin.AlControl.GroupBoxBorderStyle.Rectangle;
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.button5);
            this.groupBox1.Controls.Add(this.button6);
            this.groupBox1.Controls.Add(this.button7);
            this.groupBox1.Location = new Point(20, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(680, 101);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基础资料";
            // 
            // button8
            // 
            this.button8.Location = new Point(15, 22);
            this.button8.Name = "button8";
            this.button8.Size = new Size(100, 28);
            this.button8.Text = "采购进货";
            this.button8.Click += new EventHandler(this.button_Click);
            // 
            // button9
            // 
            this.button9.Location = new Point(125, 22);
            this.button9.Name = "button9";
            this.button9.Size = new Size(100, 28);
            this.button9.Text = "采购退货";
            this.button9.Click += new EventHandler(this.button_Click);
            // 
            // button10
            // 
            this.button10.Location = new Point(235, 22);
            this.button10.Name = "button10";
            this.button10.Size = new Size(100, 28);
            this.button10.Text = "其它入库单";
            this.button10.Click += new EventHandler(this.button_Click);
            // 
            // button11
            // 
            this.button11.Location = new Point(345, 22);
            this.button11.Name = "button11";
            this.button11.Size = new Size(100, 28);
            this.button11.Text = "其它出库单";
            this.button11.Click += new EventHandler(this.button_Click);
            // 
            // button12
            // 
            this.button12.Location = new Point(455, 22);
            this.button12.Name = "button12";
            this.button12.Size = new Size(100, 28);
            this.button12.Text = "盘点录入";
            this.button12.Click += new EventHandler(this.button_Click);
            // 
            // button13
            // 
            this.button13.Location = new Point(565, 22);
            this.button13.Name = "button13";
            this.button13.Size = new Size(100, 28);
            this.button13.Text = "盘点亏盈表";
            this.button13.Click += new EventHandler(this.button_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top;
            this.groupBox2.BackColor = Color.Transparent;
            this.groupBox2.BorderColor = Color.FromArgb(190, 208, 153);
            this.groupBox2.BorderStyle = AlSkin.AlControl.GroupBoxBorderStyle.Rectangle;
            this.groupBox2.Controls.Add(this.button8);
            this.groupBox2.Controls.Add(this.button9);
            this.groupBox2.Controls.Add(this.button10);
            this.groupBox2.Controls.Add(this.button11);
            this.groupBox2.Controls.Add(this.button12);
            this.groupBox2.Controls.Add(this.button13);
            this.groupBox2.Location = new Point(20, 119);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(680, 65);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "采购库存";
            // 
            // button14
            // 
            this.button14.Location = new Point(15, 22);
            this.button14.Name = "button14";
            this.button14.Size = new Size(100, 28);
            this.button14.Text = "商品销售";
            this.button14.Click += new EventHandler(this.button_Click);
            // 
            // button15
            // 
            this.button15.Location = new Point(125, 22);
            this.button15.Name = "button15";
            this.button15.Size = new Size(100, 28);
            this.button15.Text = "销售退货";
            this.button15.Click += new EventHandler(this.button_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = AnchorStyles.Top;
            this.groupBox3.BackColor = Color.Transparent;
            this.groupBox3.BorderColor = Color.FromArgb(190, 208, 153);
            this.groupBox3.BorderStyle = AlSkin.AlControl.GroupBoxBorderStyle.Rectangle;
            this.groupBox3.Controls.Add(this.button14);
            this.groupBox3.Controls.Add(this.button15);
            this.groupBox3.Location = new Point(20, 192);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(680, 65);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "销售管理";
            // 
            // button16
            // 
            this.button16.Location = new Point(15, 22);
            this.button16.Name = "button16";
            this.button16.Size = new Size(100, 28);
            this.button16.Text = "付款单";
            this.button16.Click += new EventHandler(this.button_Click);
            // 
            // button17
            // 
            this.button17.Location = new Point(125, 22);
            this.button17.Name = "button17";
            this.button17.Size = new Size(100, 28);
            this.button17.Text = "收款单";
            this.button17.Click += new EventHandler(this.button_Click);
            // 
            // button18
            // 
            this.button18.Location = new Point(235, 22);
            this.button18.Name = "button18";
            this.button18.Size = new Size(100, 28);
            this.button18.Text = "付款流水查询";
            this.button18.Click += new EventHandler(this.button_Click);
            // 
            // button19
            // 
            this.button19.Location = new Point(345, 22);
            this.button19.Name = "button19";
            this.button19.Size = new Size(100, 28);
            this.button19.Text = "收款流水查询";
            this.button19.Click += new EventHandler(this.button_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = AnchorStyles.Top;
            this.groupBox4.BackColor = Color.Transparent;
            this.groupBox4.BorderColor = Color.FromArgb(190, 208, 153);
            this.groupBox4.BorderStyle = AlSkin.AlControl.GroupBoxBorderStyle.Rectangle;
            this.groupBox4.Controls.Add(this.button16);
            this.groupBox4.Controls.Add(this.button17);
            this.groupBox4.Controls.Add(this.button18);
            this.groupBox4.Controls.Add(this.button19);
            this.groupBox4.Location = new Point(20, 265);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(680, 65);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "往来账款";
            // 
            // button20
            // 
            this.button20.Location = new Point(15, 22);
            this.button20.Name = "button20";
            this.button20.Size = new Size(100, 28);
            this.button20.Text = "采购入库查询";
            this.button20.Click += new EventHandler(this.button_Click);
            // 
            // button21
            // 
            this.button21.Location = new Point(125, 22);
            this.button21.Name = "button21";
            this.button21.Size = new Size(100, 28);
            this.button21.Text = "采购退货查询";
            this.button21.Click += new EventHandler(this.button_Click);
            // 
            // button22
            // 
            this.button22.Location = new Point(235, 22);
            this.button22.Name = "button22";
            this.button22.Size = new Size(100, 28);
            this.button22.Text = "采购入库统计";
            this.button22.Click += new EventHandler(this.button_Click);
            // 
            // button23
            // 
            this.button23.Location = new Point(345, 22);
            this.button23.Name = "button23";
            this.button23.Size = new Size(100, 28);
            this.button23.Text = "采购退货统计";
            this.button23.Click += new EventHandler(this.button_Click);
            // 
            // button24
            // 
            this.button24.Location = new Point(455, 22);
            this.button24.Name = "button24";
            this.button24.Size = new Size(100, 28);
            this.button24.Text = "商品销售流水";
            this.button24.Click += new EventHandler(this.button_Click);
            // 
            // button25
            // 
            this.button25.Location = new Point(565, 22);
            this.button25.Name = "button25";
            this.button25.Size = new Size(100, 28);
            this.button25.Text = "商品退货流水";
            this.button25.Click += new EventHandler(this.button_Click);
            // 
            // button26
            // 
            this.button26.Location = new Point(15, 58);
            this.button26.Name = "button26";
            this.button26.Size = new Size(100, 28);
            this.button26.Text = "商品销售统计";
            this.button26.Click += new EventHandler(this.button_Click);
            // 
            // button27
            // 
            this.button27.Location = new Point(125, 58);
            this.button27.Name = "button27";
            this.button27.Size = new Size(100, 28);
            this.button27.Text = "商品退货统计";
            this.button27.Click += new EventHandler(this.button_Click);
            // 
            // button28
            // 
            this.button28.Location = new Point(235, 58);
            this.button28.Name = "button28";
            this.button28.Size = new Size(100, 28);
            this.button28.Text = "其它入库查询";
            this.button28.Click += new EventHandler(this.button_Click);
            // 
            // button29
            // 
            this.button29.Location = new Point(345, 58);
            this.button29.Name = "button29";
            this.button29.Size = new Size(100, 28);
            this.button29.Text = "其它出库查询";
            this.button29.Click += new EventHandler(this.button_Click);
            // 
            // button30
            // 
            this.button30.Location = new Point(455, 58);
            this.button30.Name = "button30";
            this.button30.Size = new Size(100, 28);
            this.button30.Text = "其它入库统计";
            this.button30.Click += new EventHandler(this.button_Click);
            // 
            // button31
            // 
            this.button31.Location = new Point(565, 58);
            this.button31.Name = "button31";
            this.button31.Size = new Size(100, 28);
            this.button31.Text = "其它出库统计";
            this.button31.Click += new EventHandler(this.button_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = AnchorStyles.Top;
            this.groupBox5.BackColor = Color.Transparent;
            this.groupBox5.BorderColor = Color.FromArgb(190, 208, 153);
            this.groupBox5.BorderStyle = AlSkin.AlControl.GroupBoxBorderStyle.Rectangle;
            this.groupBox5.Controls.Add(this.button20);
            this.groupBox5.Controls.Add(this.button21);
            this.groupBox5.Controls.Add(this.button22);
            this.groupBox5.Controls.Add(this.button23);
            this.groupBox5.Controls.Add(this.button24);
            this.groupBox5.Controls.Add(this.button25);
            this.groupBox5.Controls.Add(this.button26);
            this.groupBox5.Controls.Add(this.button27);
            this.groupBox5.Controls.Add(this.button28);
            this.groupBox5.Controls.Add(this.button29);
            this.groupBox5.Controls.Add(this.button30);
            this.groupBox5.Controls.Add(this.button31);
            this.groupBox5.Location = new Point(20, 338);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(680, 101);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "报表查询";
            // 
            // button32
            // 
            this.button32.Location = new Point(15, 22);
            this.button32.Name = "button32";
            this.button32.Size = new Size(100, 28);
            this.button32.Text = "操作员管理";
            this.button32.Click += new EventHandler(this.button_Click);
            // 
            // button33
            // 
            this.button33.Location = new Point(125, 22);
            this.button33.Name = "button33";
            this.button33.Size = new Size(100, 28);
            this.button33.Text = "参数设置";
            this.button33.Click += new EventHandler(this.button_Click);
            // 
            // button34
            // 
            this.button34.Location = new Point(235, 22);
            this.button34.Name = "button34";
            this.button34.Size = new Size(100, 28);
            this.button34.Text = "数据管理";
            this.button34.Click += new EventHandler(this.button_Click);
            // 
            // button35
            // 
            this.button35.Location = new Point(345, 22);
            this.button35.Name = "button35";
            this.button35.Size = new Size(100, 28);
            this.button35.Text = "短信发送";
            this.button35.Click += new EventHandler(this.button_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = AnchorStyles.Top;
            this.groupBox6.BackColor = Color.Transparent;
            this.groupBox6.BorderColor = Color.FromArgb(190, 208, 153);
            this.groupBox6.BorderStyle = AlSkin.AlControl.GroupBoxBorderStyle.Rectangle;
            this.groupBox6.Controls.Add(this.button32);
            this.groupBox6.Controls.Add(this.button33);
            this.groupBox6.Controls.Add(this.button34);
            this.groupBox6.Controls.Add(this.button35);
            this.groupBox6.Location = new Point(20, 447);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(680, 65);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "系统管理";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(717, 520);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox6);
            this.Name = "Form1";
            this.ShowInTaskbar = false;
            this.Text = "系统导航";
            this.Load += new EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
