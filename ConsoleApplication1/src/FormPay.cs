/*
 * Records a payment to either a supplier or another trading unit, chosen by comboBox_Type. Load
 * picks the first type and binds the unit list, and changing the type rebinds that list. Changing
 * the unit calls Bind: for suppliers it lists unsettled purchase orders with their outstanding
 * balances, and for other units it shows only the unit's balance. Ticking orders totals their
 * balances into the amount box. The settle button then spreads the entered amount over the ticked
 * orders, saves the payment, writes a log entry and rebinds. Balances pass between these handlers
 * as ￥-prefixed grid text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 付款单界面(收款单 FormReceivables 的姊妹页)：供货商按未结清的进货单付款，往来单位按余额付款
    /// </summary>
    public class FormPay : BaseNormalForm
    {
        public FormPay()
        {
            InitializeComponent();
        }

        private void FormPay_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
            comboBox_Type.SelectedIndex = 0;
            BindUnit();
            // Handlers are attached only after the first bind, so setting SelectedIndex and
            // filling the unit list above don't run BindUnit or Bind a second time.
            comboBox_Type.SelectedIndexChanged += new EventHandler(comboBox_Type_SelectedIndexChanged);
            comboBox_Supply.SelectedValueChanged += new EventHandler(comboBox_Supply_SelectedValueChanged);
        }

        /// <summary>
        /// 0 供货商 1 往来单位
        /// </summary>
        int UnitType
        {
            get { return comboBox_Type.SelectedIndex; }
        }

        bool UnitChosen
        {
            // A missing selection or a value of "" or "0" counts as no unit. Bind then lists
            // unsettled orders of all suppliers or shows a zero balance, and the settle button
            // stops.
            get { return comboBox_Supply.SelectedItem != null && comboBox_Supply.SelectedValue.ToString() != "" && comboBox_Supply.SelectedValue.ToString() != "0"; }
        }

        void BindUnit()
        {
            if (UnitType == 0)
                new Supply().ComboSupply(comboBox_Supply, true);
            else
                new BetUnit().ComboBetUnit(comboBox_Supply, true);
            Bind();
        }

        private void Bind()
        {
            decimal total = 0;
            myDataGrid_Deposit.Rows.Clear();
            myDataGrid1.Rows.Clear();
            // Unchecking here fires checkBox1_CheckedChanged when the box was ticked. The deposit
            // grid is already empty by then, so that handler only sets the amount box to 0.00.
            checkBox1.Checked = false;
            if (UnitType == 1)
            {
                // 往来单位没有进货单，按其余额付款
                if (UnitChosen)
                    total = new BetUnit().GetBetUnitItem(long.Parse(comboBox_Supply.SelectedValue.ToString())).Balance;
                label_TotalMoney.Text = "应付余额：" + total.ToString("￥0.00");
                return;
            }
            // Only orders with IsSquare false and Type 0 are listed. With no unit chosen, the
            // filter covers every supplier.
            string where = "Deposit.IsSquare=false and Deposit.Type=0";
            if (UnitChosen)
                where += " and Deposit.SupplyID=" + comboBox_Supply.SelectedValue;
            DataTable dt = new GoodsDeposit().GetDepositList(where);
            foreach (DataRow dr in dt.Rows)
            {
                // The outstanding balance is TotalMoney minus PayMoney: for example, 500 − 120 =
                // 380, stored in Column_Balance as the text ￥380.00. The false fills Column_Check.
                decimal balance = decimal.Parse(dr["TotalMoney"].ToString()) - decimal.Parse(dr["PayMoney"].ToString());
                myDataGrid_Deposit.Rows.Add(dr["ID"], false, dr["Code"], dr["CreateTime"], dr["TotalNumber"], dr["TotalMoney"], balance.ToString("￥0.00"), dr["SupplyName"]);
                total += balance;
            }
            label_TotalMoney.Text = "合计金额：" + total.ToString("￥0.00");
        }

        private void alButton1_Click(object sender, EventArgs e)
        {
            if (!UnitChosen)
            {
                MessageBox.Show(UnitType == 0 ? "请选择供货商！" : "请选择往来单位！");
                return;
            }
            // The payment code is "A" plus the current time down to ten-thousandths of a second,
            // 16 digits in all. The same code goes on every detail line.
            string PCode = "A" + DateTime.Now.ToString("yyMMddHHmmssffff");
            decimal money = decimal.Parse(myNumberTextBox_Money.Text);
            List<PayDetailInfo> details = new List<PayDetailInfo>();
            bool issquare = true;
            if (UnitType == 0)
            {
                decimal due = 0;
                foreach (DataGridViewRow row in myDataGrid_Deposit.Rows)
                {
                    if (bool.Parse(row.Cells["Column_Check"].Value.ToString()))
                    {
                        // Substring(1) drops the ￥ that Bind put in front of the balance.
                        decimal balance = decimal.Parse(row.Cells["Column_Balance"].Value.ToString().Substring(1));
                        details.Add(new PayDetailInfo(row.Cells["Column_Code"].Value.ToString(), PCode, balance));
                        due += balance;
                    }
                }
                if (details.Count <= 0)
                {
                    MessageBox.Show("请选择订单！");
                    return;
                }
                // When the amount differs from the ticked total, the user decides: Yes settles the
                // orders, No saves the payment without settling, and Cancel saves nothing. An
                // exact amount always settles.
                if (money != due)
                {
                    DialogResult result = MessageBox.Show("应付金额与实付金额不等，是否清算？\n注：清算后的单据将不会出现在此界面，即表示此单据账款已清。", "", MessageBoxButtons.YesNoCancel);
                    if (result == DialogResult.Cancel)
                        return;
                    issquare = result == DialogResult.Yes;
                }
                // 按各单余额的比例分配实付金额
                decimal rate = due == 0 ? 0 : money / due;
                // Example: balances 300 and 100 give a due of 400, and paying 200 makes the rate
                // 0.5, so the lines become 150 and 50. A zero due gives rate 0, and every line
                // becomes 0.
                foreach (PayDetailInfo detail in details)
                    detail.Money = detail.Money * rate;
            }
            // For other units, details stays empty and issquare stays true, so only the header
            // amount is recorded against the unit's ID along with the current operator.
            PayInfo info = new PayInfo(long.Parse(comboBox_Supply.SelectedValue.ToString()), Program.CurrMaster.ID, money, DateTime.Now, UnitType, PCode);
            if (new Pay().Add(info, details, issquare, money))
            {
                new SummaryLog().Add(new SummaryLogInfo("付款；" + (UnitType == 0 ? "供货商" : "往来单位") + "名称：" + comboBox_Supply.Text + "  付款金额：" + myNumberTextBox_Money.Text, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Add));
                MessageBox.Show("结算成功！");
                myNumberTextBox_Money.Text = "0";
                // Bind reloads the orders and totals from the database after the amount box is
                // reset.
                Bind();
            }
            else
            {
                MessageBox.Show("结算失败！");
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            decimal balance = 0;
            // Ticks or clears every row but sums all balances either way, so the amount box shows
            // either the full total or 0.00.
            foreach (DataGridViewRow row in myDataGrid_Deposit.Rows)
            {
                row.Cells["Column_Check"].Value = checkBox1.Checked;
                balance += decimal.Parse(row.Cells["Column_Balance"].Value.ToString().Substring(1));
            }
            myNumberTextBox_Money.Text = checkBox1.Checked ? balance.ToString("0.00") : "0.00";
        }

        private void myDataGrid_Deposit_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The goods grid is cleared first, so it stays empty when no row is current.
            myDataGrid1.Rows.Clear();
            if (myDataGrid_Deposit.CurrentRow == null)
                return;
            string code = Convert.ToString(myDataGrid_Deposit.CurrentRow.Cells["Column_Code"].Value);
            DataTable dt = new GoodsDeposit().GetGoodsDepositList("GoodsDeposit.Code='" + SQLTJ.Esc(code) + "'");
            foreach (DataRow row in dt.Rows)
                myDataGrid1.Rows.Add(row["GoodsCode"], row["GoodsName"], row["PurPrice"], row["Number"], row["Money"]);
        }

        private void myDataGrid_Deposit_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (myDataGrid_Deposit.Columns[e.ColumnIndex].Name != "Column_Check")
                return;
            // 勾选尚未提交，先取编辑中的值再合计
            myDataGrid_Deposit.CurrentCell.Value = myDataGrid_Deposit.CurrentCell.EditedFormattedValue;
            decimal balance = 0;
            foreach (DataGridViewRow row in myDataGrid_Deposit.Rows)
            {
                // Sums the balances of ticked rows only and overwrites the amount box, discarding
                // any amount typed earlier.
                if (bool.Parse(row.Cells["Column_Check"].Value.ToString()))
                    balance += decimal.Parse(row.Cells["Column_Balance"].Value.ToString().Substring(1));
            }
            myNumberTextBox_Money.Text = balance.ToString("0.00");
        }

        private void comboBox_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindUnit();
        }

        private void comboBox_Supply_SelectedValueChanged(object sender, EventArgs e)
        {
            Bind();
        }

        #region 初始化
        private System.ComponentModel.IContainer components = null;
        private DataGridViewTextBoxColumn Column_id;
        /// <summary>
        /// Column_Check is the only deposit column not marked ReadOnly, which is why
        /// myDataGrid_Deposit itself stays editable. Its values are bools read back with
        /// bool.Parse.
        /// </summary>
        private DataGridViewCheckBoxColumn Column_Check;
        private DataGridViewTextBoxColumn Column_Code;
        private DataGridViewTextBoxColumn Column_CreateTime;
        private DataGridViewTextBoxColumn Column_TotalNumber;
        private DataGridViewTextBoxColumn Column_TotalMoney;
        /// <summary>
        /// Holds text with a leading ￥, which the handlers strip with Substring(1) before parsing.
        /// </summary>
        private DataGridViewTextBoxColumn Column_Balance;
        private DataGridViewTextBoxColumn Column_Supply;
        private DataGridViewTextBoxColumn Column_GoodsCode;
        private DataGridViewTextBoxColumn Column_GoodsName;
        private DataGridViewTextBoxColumn Column_PurPrice;
        private DataGridViewTextBoxColumn Column_Number;
        private DataGridViewTextBoxColumn Column_Money;
        private CheckBox checkBox1;
        private Label label_TotalMoney;
        private AlSkin.AlControl.AlButton alButton1;
        private MyNumberTextBox myNumberTextBox_Money;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ComboBox comboBox_Type;
        private ComboBox comboBox_Supply;
        private myDataGrid myDataGrid1;
        private myDataGrid myDataGrid_Deposit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            myNumberTextBox_Money = new MyNumberTextBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            comboBox_Type = new ComboBox();
            comboBox_Supply = new ComboBox();
            myDataGrid1 = new myDataGrid();
            Column_GoodsCode = new DataGridViewTextBoxColumn();
            Column_GoodsName = new DataGridViewTextBoxColumn();
            Column_PurPrice = new DataGridViewTextBoxColumn();
            Column_Number = new DataGridViewTextBoxColumn();
            Column_Money = new DataGridViewTextBoxColumn();
            myDataGrid_Deposit = new myDataGrid();
            Column_id = new DataGridViewTextBoxColumn();
            Column_Check = new DataGridViewCheckBoxColumn();
            Column_Code = new DataGridViewTextBoxColumn();
            Column_CreateTime = new DataGridViewTextBoxColumn();
            Column_TotalNumber = new DataGridViewTextBoxColumn();
            Column_TotalMoney = new DataGridViewTextBoxColumn();
            Column_Balance = new DataGridViewTextBoxColumn();
            Column_Supply = new DataGridViewTextBoxColumn();
            checkBox1 = new CheckBox();
            label_TotalMoney = new Label();
            alButton1 = new AlSkin.AlControl.AlButton();
            ((System.ComponentModel.ISupportInitialize)myDataGrid1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)myDataGrid_Deposit).BeginInit();
            SuspendLayout();
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top;
            label4.AutoSize = true;
            label4.BackColor = Color.Transparent;
            label4.Location = new Point(16, 22);
            label4.Name = "label4";
            label4.Text = "单位类型：";
            // 
            // comboBox_Type
            // 
            comboBox_Type.Anchor = AnchorStyles.Top;
            comboBox_Type.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Type.Items.AddRange(new object[] { "供货商", "往来单位" });
            comboBox_Type.Location = new Point(80, 19);
            comboBox_Type.Name = "comboBox_Type";
            comboBox_Type.Size = new Size(80, 20);
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top;
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Location = new Point(170, 22);
            label3.Name = "label3";
            label3.Text = "单位名称：";
            // 
            // comboBox_Supply
            // 
            comboBox_Supply.Anchor = AnchorStyles.Top;
            comboBox_Supply.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Supply.Location = new Point(234, 19);
            comboBox_Supply.Name = "comboBox_Supply";
            comboBox_Supply.Size = new Size(110, 20);
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top;
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Location = new Point(354, 22);
            label1.Name = "label1";
            label1.Text = "付款金额：";
            // 
            // myNumberTextBox_Money
            // 
            myNumberTextBox_Money.Anchor = AnchorStyles.Top;
            myNumberTextBox_Money.Location = new Point(418, 19);
            myNumberTextBox_Money.Name = "myNumberTextBox_Money";
            myNumberTextBox_Money.Size = new Size(90, 21);
            myNumberTextBox_Money.Text = "0";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top;
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Location = new Point(512, 22);
            label2.Name = "label2";
            label2.Text = "元";
            // 
            // alButton1
            // 
            alButton1.Anchor = AnchorStyles.Top;
            alButton1.BaseColor = Color.FromArgb(224, 224, 224);
            alButton1.Cursor = Cursors.Hand;
            alButton1.Location = new Point(540, 16);
            alButton1.Name = "alButton1";
            alButton1.Size = new Size(73, 24);
            alButton1.Text = "结  算";
            alButton1.Click += alButton1_Click;
            // 
            // myDataGrid_Deposit
            // 
            myDataGrid_Deposit.AllowUserToAddRows = false;
            myDataGrid_Deposit.AllowUserToDeleteRows = false;
            myDataGrid_Deposit.AllowUserToResizeRows = false;
            myDataGrid_Deposit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            myDataGrid_Deposit.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            myDataGrid_Deposit.BackgroundColor = Color.White;
            myDataGrid_Deposit.BorderStyle = BorderStyle.None;
            myDataGrid_Deposit.Columns.AddRange(new DataGridViewColumn[] { Column_id, Column_Check, Column_Code, Column_CreateTime, Column_TotalNumber, Column_TotalMoney, Column_Balance, Column_Supply });
            myDataGrid_Deposit.EnableHeadersVisualStyles = false;
            myDataGrid_Deposit.Location = new Point(0, 49);
            myDataGrid_Deposit.MultiSelect = false;
            myDataGrid_Deposit.Name = "myDataGrid_Deposit";
            myDataGrid_Deposit.RowTemplate.Height = 23;
            myDataGrid_Deposit.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            myDataGrid_Deposit.Size = new Size(695, 146);
            myDataGrid_Deposit.CellClick += myDataGrid_Deposit_CellClick;
            myDataGrid_Deposit.CellContentClick += myDataGrid_Deposit_CellContentClick;
            Column_id.HeaderText = "Column1";
            Column_id.Name = "Column_id";
            Column_id.Visible = false;
            Column_Check.FillWeight = 50F;
            Column_Check.HeaderText = "";
            Column_Check.Name = "Column_Check";
            Column_Code.HeaderText = "单号";
            Column_Code.Name = "Column_Code";
            Column_Code.ReadOnly = true;
            Column_CreateTime.HeaderText = "时间";
            Column_CreateTime.Name = "Column_CreateTime";
            Column_CreateTime.ReadOnly = true;
            Column_TotalNumber.HeaderText = "数量";
            Column_TotalNumber.Name = "Column_TotalNumber";
            Column_TotalNumber.ReadOnly = true;
            Column_TotalMoney.HeaderText = "金额";
            Column_TotalMoney.Name = "Column_TotalMoney";
            Column_TotalMoney.ReadOnly = true;
            Column_Balance.HeaderText = "余额";
            Column_Balance.Name = "Column_Balance";
            Column_Balance.ReadOnly = true;
            Column_Supply.HeaderText = "供货商";
            Column_Supply.Name = "Column_Supply";
            Column_Supply.ReadOnly = true;
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.BackColor = Color.Transparent;
            checkBox1.Location = new Point(47, 52);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(15, 14);
            checkBox1.UseVisualStyleBackColor = false;
            checkBox1.CheckedChanged += checkBox1_CheckedChanged;
            // 
            // label_TotalMoney
            // 
            label_TotalMoney.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label_TotalMoney.AutoSize = true;
            label_TotalMoney.BackColor = Color.Transparent;
            label_TotalMoney.Location = new Point(514, 198);
            label_TotalMoney.Name = "label_TotalMoney";
            label_TotalMoney.Text = "合计金额：";
            // 
            // myDataGrid1
            // 
            myDataGrid1.AllowUserToAddRows = false;
            myDataGrid1.AllowUserToDeleteRows = false;
            myDataGrid1.AllowUserToResizeRows = false;
            myDataGrid1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            myDataGrid1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            myDataGrid1.BackgroundColor = Color.White;
            myDataGrid1.BorderStyle = BorderStyle.None;
            myDataGrid1.Columns.AddRange(new DataGridViewColumn[] { Column_GoodsCode, Column_GoodsName, Column_PurPrice, Column_Number, Column_Money });
            myDataGrid1.EnableHeadersVisualStyles = false;
            myDataGrid1.Location = new Point(0, 213);
            myDataGrid1.MultiSelect = false;
            myDataGrid1.Name = "myDataGrid1";
            myDataGrid1.ReadOnly = true;
            myDataGrid1.RowTemplate.Height = 23;
            myDataGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            myDataGrid1.Size = new Size(695, 156);
            Column_GoodsCode.HeaderText = "商品编号";
            Column_GoodsCode.Name = "Column_GoodsCode";
            Column_GoodsName.HeaderText = "商品名称";
            Column_GoodsName.Name = "Column_GoodsName";
            Column_PurPrice.HeaderText = "进价";
            Column_PurPrice.Name = "Column_PurPrice";
            Column_Number.HeaderText = "数量";
            Column_Number.Name = "Column_Number";
            Column_Money.HeaderText = "金额";
            Column_Money.Name = "Column_Money";
            // 
            // FormPay
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(694, 369);
            Controls.Add(alButton1);
            Controls.Add(checkBox1);
            Controls.Add(comboBox_Type);
            Controls.Add(comboBox_Supply);
            Controls.Add(myDataGrid_Deposit);
            Controls.Add(myDataGrid1);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(myNumberTextBox_Money);
            Controls.Add(label2);
            Controls.Add(label_TotalMoney);
            Controls.Add(label1);
            Name = "FormPay";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "付款单";
            Load += FormPay_Load;
            ((System.ComponentModel.ISupportInitialize)myDataGrid1).EndInit();
            ((System.ComponentModel.ISupportInitialize)myDataGrid_Deposit).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
