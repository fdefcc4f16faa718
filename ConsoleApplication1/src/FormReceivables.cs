/*
 * Lists a customer's unsettled sales, lets the user tick orders and enter an amount received, then
 * saves a receipt with one detail line per ticked order. Bind reads the orders and writes each
 * balance into the grid as "￥"-prefixed text. The tick handlers and the settle button parse that
 * text back into numbers, so the grid cells are the state these methods share. Settling spreads
 * the amount over the ticked orders, saves the receipt, writes a summary log entry and calls Bind
 * again. Clicking an order row loads its goods lines into the lower grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 收款单界面
    /// </summary>
    public partial class FormReceivables : BaseNormalForm
    {
        /// <summary>
        /// The grid, checkbox and button handlers are wired inside InitializeComponent. The
        /// customer combo's handler is wired later, in Load.
        /// </summary>
        public FormReceivables()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the icon, fills the customer combo and runs Bind once before the combo's change
        /// handler is attached.
        /// </summary>
        private void FormReceivables_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            new Member().ComboMember(comboBox_Member, true);
            Bind();
            // Subscribed only after the combo is filled and the first load is done, so filling the
            // list does not reload the grid.
            comboBox_Member.SelectedValueChanged += new EventHandler(comboBox_Member_SelectedValueChanged); 
        }

        /// <summary>
        /// Rebuilds the order grid and the total label from the database on every call. Clearing
        /// the rows first keeps repeated calls, such as one per customer change, from adding
        /// duplicate rows.
        /// </summary>
        private void Bind()
        {
            decimal SellTotalMoney = new decimal(0.00);
            myDataGrid_Sell.Rows.Clear();
            string where = "SellLog.IsSquare=false";
            // An empty or "0" customer value applies no customer filter, so every unsettled sale
            // is listed.
            if (comboBox_Member.SelectedItem != null && comboBox_Member.SelectedValue.ToString() != "" && comboBox_Member.SelectedValue.ToString() != "0")
            {
                where += " and SellLog.MemberID=" + comboBox_Member.SelectedValue;
            }
            // The filter text goes to GetSellList unchanged. The customer id is appended without
            // quotes.
            DataTable dt = new GoodsSell().GetSellList(where);
            foreach (DataRow dr in dt.Rows)
            {
                // Balance still owed on the order, e.g. 300 total minus 100 paid gives 200, shown
                // as "￥200.00".
                decimal tbalance = decimal.Parse(dr["TotalMoney"].ToString()) - decimal.Parse(dr["PayMoney"].ToString());
                // Values are passed in the grid's column order (id, tick, code, time, quantity,
                // total, balance, customer). Every tick cell starts as false, so the later
                // bool.Parse calls always find "True" or "False".
                myDataGrid_Sell.Rows.Add(dr["ID"], false, dr["Code"], dr["CreateTime"], dr["TotalNumber"], dr["TotalMoney"], tbalance.ToString("￥0.00"), dr["MemberName"]);
                SellTotalMoney += tbalance;
            }
            // This total covers every listed order, whether ticked or not.
            label_TotalMoney.Text = "合计金额：" + SellTotalMoney.ToString("￥0.00");
        }

        /// <summary>
        /// Checks the customer, collects the ticked orders, works out the settle flag and the
        /// spread rate, and saves only after all checks pass. Any early return leaves nothing
        /// written.
        /// </summary>
        private void alButton1_Click(object sender, EventArgs e)
        {
            // A receipt is tied to a single customer id, so "all" or no selection is rejected.
            if (comboBox_Member.SelectedItem == null || comboBox_Member.SelectedValue.ToString() == "" || comboBox_Member.SelectedValue.ToString() == "0")
            {
                MessageBox.Show("请选择客户！");
                return;
            }

            #region 填充实体
            // The code is built from the current time down to ten-thousandths of a second.
            string RCode = "F" + DateTime.Now.ToString("yyMMddHHmmssffff");
            // Each detail starts with its order's full balance. The rate step below scales it to
            // the share actually received.
            List<ReceivablesDetailInfo> RdetailList = new List<ReceivablesDetailInfo>();
            decimal PayMoney = new decimal(0.00);
            for (int i = 0; i < myDataGrid_Sell.Rows.Count; i++)
            {
                // Substring(1) drops the leading "￥" that Bind writes with the "￥0.00" format.
                // Changing that format breaks this parse, and the same parse is used when ticking
                // all rows and when ticking one.
                decimal SMoney = decimal.Parse(myDataGrid_Sell.Rows[i].Cells["Column_Balance"].Value.ToString().Substring(1));
                // A tick cell's value is the bool that Bind or the tick handlers set, so its text
                // is "True" or "False".
                if (bool.Parse(myDataGrid_Sell.Rows[i].Cells["Column_Check"].Value.ToString()))
                {
                    RdetailList.Add(new ReceivablesDetailInfo(myDataGrid_Sell.Rows[i].Cells["column_code"].Value.ToString(), RCode, SMoney));
                    PayMoney += SMoney;
                }
            }
            // Stops before the rate step if no order is ticked.
            if(RdetailList.Count<=0)
            {
                MessageBox.Show("请选择订单！");
                return;
            }
            #endregion
            #region 详细单金额分配
            // With these defaults, an amount equal to the sum of balances gives a rate of 1 and
            // marks the orders settled.
            decimal rate = new decimal(1.00);
            bool issquare = true;
            // When the amount received equals the amount due, no prompt is shown and the orders
            // are settled. Cancel returns before anything is saved. decimal.Parse throws if the
            // amount box is empty or not a number.
            if (decimal.Parse(myNumberTextBox_Money.Text) != PayMoney)
            {
                // Yes marks the ticked orders settled even though the amounts differ. No saves the
                // receipt but leaves the orders open, so they stay in the list.
                DialogResult result = MessageBox.Show("应收金额与实收金额不等，是否清算？\n注：清算后的单据将不会出现在此界面，即表示此单据账款已清。", "", MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Yes)
                {
                    issquare = true;//清算
                }
                else if (result == DialogResult.No)
                {
                    issquare = false;//非清算
                }
                else
                {
                    return;
                }
            }
       
            // Spreads the amount received over the ticked orders in proportion to their balances.
            // For example, with balances 120 and 80 (200 due) and 150 received, the rate is 0.75
            // and the detail amounts become 90 and 60. A zero total due gives a zero rate, which
            // avoids dividing by zero.
            rate = PayMoney == new decimal(0.00) ? new decimal(0.00) : decimal.Parse(myNumberTextBox_Money.Text) / PayMoney;
            // The scaled amounts are not rounded here. For example, 100 received over three
            // balances of 50 gives a rate of about 0.6667 and three details of about 33.33, each
            // carrying many decimal places.
            foreach (var detail in RdetailList)
            {
                detail.Money = detail.Money * rate;
            }
            #endregion
            
            
            #region 上传实体
            //实体
            ReceivablesInfo info = new ReceivablesInfo(int.Parse(comboBox_Member.SelectedValue.ToString()), Program.CurrMaster.ID, decimal.Parse(myNumberTextBox_Money.Text), DateTime.Now, RCode);
            
            // The summary log entry and the reset below run only when Add reports success. A
            // failure leaves the grid, ticks and amount as they were.
            if (new Receivables().Add(info, RdetailList, issquare, issquare ? info.Money : decimal.Parse(myNumberTextBox_Money.Text)))
            {
                // The log entry records the customer's display name and the amount exactly as
                // typed in the box.
                new SummaryLog().Add(new SummaryLogInfo("收款；客户名称：" + comboBox_Member.Text + "  收款金额：" + myNumberTextBox_Money.Text, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Add));

                MessageBox.Show("结算成功！");
                // Clears the amount for the next receipt. The select-all checkbox keeps its state.
                myNumberTextBox_Money.Text = "0";
                // Reloads the list so that settled orders drop out. The line-item grid is cleared
                // because the order it showed may no longer be listed.
                Bind();
                myDataGrid1.Rows.Clear();
            }
            else
            {
                MessageBox.Show("结算失败！");
            }
            #endregion
             
        }

        /// <summary>
        /// Select-all handler. It sums the balance of every row no matter what each row's tick was
        /// before, then overwrites any amount the user typed.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            decimal balance = new decimal(0);
            for (int i = 0; i < myDataGrid_Sell.Rows.Count; i++)
            {
                // Ticks or unticks every row. The amount box is set to the sum of all balances, or
                // to 0.00 when unticking.
                myDataGrid_Sell.Rows[i].Cells["column_check"].Value = checkBox1.Checked;
                balance += decimal.Parse(myDataGrid_Sell.Rows[i].Cells["Column_Balance"].Value.ToString().Substring(1));
            }
            if (checkBox1.Checked)
                myNumberTextBox_Money.Text = balance.ToString("0.00");
            else
                myNumberTextBox_Money.Text = "0.00";
        }

        /// <summary>
        /// Shows the goods lines of the clicked order. This runs for a click on any cell, including
        /// the tick cell. The lower grid is cleared first, so it stays empty when no row is
        /// current.
        /// </summary>
        private void myDataGrid_Sell_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            myDataGrid1.Rows.Clear();
            if (myDataGrid_Sell.CurrentRow == null)
            {
                return;
            }
            // Single quotes are doubled because the code is placed inside a quoted SQL literal.
            string code = Convert.ToString(myDataGrid_Sell.CurrentRow.Cells["Column_Code"].Value).Replace("'", "''");
            // Looks up the line items by the order code shown in the grid, not by the hidden ID
            // column.
            DataTable dt = new GoodsSell().GetGoodsSellList("GoodsSell.Code='" + code + "'");
            foreach (DataRow row in dt.Rows)
            {
                myDataGrid1.Rows.Add(row["GoodsCode"], row["GoodsName"], row["Price"], row["Number"], row["Money"]);
            }
        }

        /// <summary>
        /// Rebuilding the rows drops all ticks. The amount box and the lower grid keep their
        /// previous contents.
        /// </summary>
        private void comboBox_Member_SelectedValueChanged(object sender, EventArgs e)
        {
            Bind();
        }

        /// <summary>
        /// When a tick cell is clicked, recomputes the amount box from the balances of all ticked
        /// rows. Any amount typed earlier is overwritten. Clicks on other columns do nothing here.
        /// </summary>
        private void myDataGrid_Sell_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            decimal balance = new decimal(0);
            if (myDataGrid_Sell.Columns[e.ColumnIndex].Name == "Column_Check")
            {
                // CellContentClick fires before the checkbox edit is committed. Copying
                // EditedFormattedValue makes the sum below see the new tick state rather than the
                // previous one.
                myDataGrid_Sell.CurrentCell.Value = myDataGrid_Sell.CurrentCell.EditedFormattedValue;
                for (int i = 0; i < myDataGrid_Sell.Rows.Count; i++)
                {
                    if (bool.Parse(myDataGrid_Sell.Rows[i].Cells["column_check"].Value.ToString()))
                    {
                        balance += decimal.Parse(myDataGrid_Sell.Rows[i].Cells["Column_Balance"].Value.ToString().Substring(1));
                    }
                }
                myNumberTextBox_Money.Text = balance.ToString("0.00");
            }
        }

        #region Designer generated code
/// <summary>
/// The code reads cells by these column names through Cells["..."]. Renaming a column breaks those
/// lookups.
/// </summary>
private System.Windows.Forms.DataGridViewTextBoxColumn Column_id;
private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Check;
private System.Windows.Forms.DataGridViewTextBoxColumn Column_Code;
private System.Windows.Forms.DataGridViewTextBoxColumn Column_CreateTime;
private System.Windows.Forms.DataGridViewTextBoxColumn Column_TotalNumber;
private System.Windows.Forms.DataGridViewTextBoxColumn Column_TotalMoney;
private System.Windows.Forms.DataGridViewTextBoxColumn Column_Balance;
private System.Windows.Forms.DataGridViewTextBoxColumn Column_Member;
private System.Windows.Forms.DataGridViewTextBoxColumn Column_GoodsCode;
private System.Windows.Forms.DataGridViewTextBoxColumn Column_GoodsName;
private System.Windows.Forms.DataGridViewTextBoxColumn Column_Price;
private System.Windows.Forms.DataGridViewTextBoxColumn Column_Number;
private System.Windows.Forms.DataGridViewTextBoxColumn Column_Money;
private System.Windows.Forms.CheckBox checkBox1;
private System.Windows.Forms.Label label_TotalMoney;
private AlSkin.AlControl.AlButton alButton1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Starts as "0". The settle button parses its text with decimal.Parse.
        /// </summary>
        private MyNumberTextBox myNumberTextBox_Money;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private myDataGrid myDataGrid1;
        private System.Windows.Forms.ComboBox comboBox_Member;
        /// <summary>
        /// Every column except the tick column is read-only, so ticks are the only user edit. The
        /// hidden Column_id holds the order ID.
        /// </summary>
        private myDataGrid myDataGrid_Sell;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when called from Dispose(), not
            // from finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            myNumberTextBox_Money = new MyNumberTextBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            myDataGrid1 = new myDataGrid();
            Column_GoodsCode = new DataGridViewTextBoxColumn();
            Column_GoodsName = new DataGridViewTextBoxColumn();
            Column_Price = new DataGridViewTextBoxColumn();
            Column_Number = new DataGridViewTextBoxColumn();
            Column_Money = new DataGridViewTextBoxColumn();
            comboBox_Member = new ComboBox();
            myDataGrid_Sell = new myDataGrid();
            Column_id = new DataGridViewTextBoxColumn();
            Column_Check = new DataGridViewCheckBoxColumn();
            Column_Code = new DataGridViewTextBoxColumn();
            Column_CreateTime = new DataGridViewTextBoxColumn();
            Column_TotalNumber = new DataGridViewTextBoxColumn();
            Column_TotalMoney = new DataGridViewTextBoxColumn();
            Column_Balance = new DataGridViewTextBoxColumn();
            Column_Member = new DataGridViewTextBoxColumn();
            checkBox1 = new CheckBox();
            label_TotalMoney = new Label();
            alButton1 = new AlSkin.AlControl.AlButton();
            ((System.ComponentModel.ISupportInitialize)myDataGrid1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)myDataGrid_Sell).BeginInit();
            SuspendLayout();
            // 
            // myNumberTextBox_Money
            // 
            myNumberTextBox_Money.Anchor = AnchorStyles.Top;
            myNumberTextBox_Money.Location = new Point(274, 19);
            myNumberTextBox_Money.Name = "myNumberTextBox_Money";
            myNumberTextBox_Money.Size = new Size(106, 21);
            myNumberTextBox_Money.TabIndex = 1006;
            myNumberTextBox_Money.Text = "0";
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top;
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Location = new Point(210, 22);
            label1.Name = "label1";
            label1.Size = new Size(65, 12);
            label1.TabIndex = 1007;
            label1.Text = "收款金额：";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top;
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Location = new Point(386, 22);
            label2.Name = "label2";
            label2.Size = new Size(17, 12);
            label2.TabIndex = 1007;
            label2.Text = "元";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top;
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Location = new Point(16, 22);
            label3.Name = "label3";
            label3.Size = new Size(65, 12);
            label3.TabIndex = 1010;
            label3.Text = "客户名称：";
            // 
            // myDataGrid1
            // 
            myDataGrid1.AllowUserToAddRows = false;
            myDataGrid1.AllowUserToDeleteRows = false;
            myDataGrid1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.AliceBlue;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            myDataGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            myDataGrid1.Anchor = (((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            myDataGrid1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            myDataGrid1.BackgroundColor = Color.White;
            myDataGrid1.BorderStyle = BorderStyle.None;
            myDataGrid1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.CornflowerBlue;
            dataGridViewCellStyle2.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            myDataGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            myDataGrid1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            myDataGrid1.Columns.AddRange(new DataGridViewColumn[] { Column_GoodsCode, Column_GoodsName, Column_Price, Column_Number, Column_Money });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.LightBlue;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            myDataGrid1.DefaultCellStyle = dataGridViewCellStyle3;
            myDataGrid1.EnableHeadersVisualStyles = false;
            myDataGrid1.Location = new Point(0, 213);
            myDataGrid1.MultiSelect = false;
            myDataGrid1.Name = "myDataGrid1";
            myDataGrid1.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(0, 0, 192);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            myDataGrid1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            myDataGrid1.RowTemplate.Height = 23;
            myDataGrid1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            myDataGrid1.Size = new Size(695, 156);
            myDataGrid1.TabIndex = 1016;
            // 
            // Column_GoodsCode
            // 
            Column_GoodsCode.HeaderText = "商品编号";
            Column_GoodsCode.Name = "Column_GoodsCode";
            Column_GoodsCode.ReadOnly = true;
            // 
            // Column_GoodsName
            // 
            Column_GoodsName.HeaderText = "商品名称";
            Column_GoodsName.Name = "Column_GoodsName";
            Column_GoodsName.ReadOnly = true;
            // 
            // Column_Price
            // 
            Column_Price.HeaderText = "价格";
            Column_Price.Name = "Column_Price";
            Column_Price.ReadOnly = true;
            // 
            // Column_Number
            // 
            Column_Number.HeaderText = "数量";
            Column_Number.Name = "Column_Number";
            Column_Number.ReadOnly = true;
            // 
            // Column_Money
            // 
            Column_Money.HeaderText = "金额";
            Column_Money.Name = "Column_Money";
            Column_Money.ReadOnly = true;
            // 
            // comboBox_Member
            // 
            comboBox_Member.Anchor = AnchorStyles.Top;
            comboBox_Member.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Member.FormattingEnabled = true;
            comboBox_Member.Location = new Point(80, 19);
            comboBox_Member.Name = "comboBox_Member";
            comboBox_Member.Size = new Size(102, 20);
            comboBox_Member.TabIndex = 1017;
            // 
            // myDataGrid_Sell
            // 
            myDataGrid_Sell.AllowUserToAddRows = false;
            myDataGrid_Sell.AllowUserToDeleteRows = false;
            myDataGrid_Sell.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = Color.AliceBlue;
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle5.SelectionForeColor = Color.Black;
            myDataGrid_Sell.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            myDataGrid_Sell.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            myDataGrid_Sell.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            myDataGrid_Sell.BackgroundColor = Color.White;
            myDataGrid_Sell.BorderStyle = BorderStyle.None;
            myDataGrid_Sell.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = Color.CornflowerBlue;
            dataGridViewCellStyle6.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            myDataGrid_Sell.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            myDataGrid_Sell.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            myDataGrid_Sell.Columns.AddRange(new DataGridViewColumn[] { Column_id, Column_Check, Column_Code, Column_CreateTime, Column_TotalNumber, Column_TotalMoney, Column_Balance, Column_Member });
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = Color.LightBlue;
            dataGridViewCellStyle7.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle7.SelectionForeColor = Color.Black;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.False;
            myDataGrid_Sell.DefaultCellStyle = dataGridViewCellStyle7;
            myDataGrid_Sell.EnableHeadersVisualStyles = false;
            myDataGrid_Sell.Location = new Point(0, 49);
            myDataGrid_Sell.MultiSelect = false;
            myDataGrid_Sell.Name = "myDataGrid_Sell";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle8.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle8.SelectionForeColor = Color.FromArgb(0, 0, 192);
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
            myDataGrid_Sell.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            myDataGrid_Sell.RowTemplate.Height = 23;
            myDataGrid_Sell.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            myDataGrid_Sell.Size = new Size(695, 146);
            myDataGrid_Sell.TabIndex = 1016;
            myDataGrid_Sell.CellClick += myDataGrid_Sell_CellClick;
            myDataGrid_Sell.CellContentClick += myDataGrid_Sell_CellContentClick;
            // 
            // Column_id
            // 
            Column_id.HeaderText = "Column1";
            Column_id.Name = "Column_id";
            Column_id.Visible = false;
            // 
            // Column_Check
            // 
            Column_Check.FillWeight = 50F;
            Column_Check.HeaderText = "";
            Column_Check.Name = "Column_Check";
            Column_Check.Resizable = DataGridViewTriState.True;
            Column_Check.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // Column_Code
            // 
            Column_Code.FillWeight = 87.05584F;
            Column_Code.HeaderText = "单号";
            Column_Code.Name = "Column_Code";
            Column_Code.ReadOnly = true;
            // 
            // Column_CreateTime
            // 
            Column_CreateTime.FillWeight = 87.05584F;
            Column_CreateTime.HeaderText = "时间";
            Column_CreateTime.Name = "Column_CreateTime";
            Column_CreateTime.ReadOnly = true;
            // 
            // Column_TotalNumber
            // 
            Column_TotalNumber.FillWeight = 87.05584F;
            Column_TotalNumber.HeaderText = "数量";
            Column_TotalNumber.Name = "Column_TotalNumber";
            Column_TotalNumber.ReadOnly = true;
            // 
            // Column_TotalMoney
            // 
            Column_TotalMoney.FillWeight = 87.05584F;
            Column_TotalMoney.HeaderText = "金额";
            Column_TotalMoney.Name = "Column_TotalMoney";
            Column_TotalMoney.ReadOnly = true;
            // 
            // Column_Balance
            // 
            Column_Balance.FillWeight = 87.05584F;
            Column_Balance.HeaderText = "余额";
            Column_Balance.Name = "Column_Balance";
            Column_Balance.ReadOnly = true;
            // 
            // Column_Member
            // 
            Column_Member.FillWeight = 87.05584F;
            Column_Member.HeaderText = "客户";
            Column_Member.Name = "Column_Member";
            Column_Member.ReadOnly = true;
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.BackColor = Color.Transparent;
            checkBox1.Location = new Point(47, 52);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(15, 14);
            checkBox1.TabIndex = 1019;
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
            label_TotalMoney.Size = new Size(65, 12);
            label_TotalMoney.TabIndex = 1007;
            label_TotalMoney.Text = "合计金额：";
            // 
            // alButton1
            // 
            alButton1.Anchor = AnchorStyles.Top;
            alButton1.BaseColor = Color.FromArgb(224, 224, 224);
            alButton1.Cursor = Cursors.Hand;
            alButton1.Location = new Point(428, 16);
            alButton1.Name = "alButton1";
            alButton1.Size = new Size(73, 24);
            alButton1.TabIndex = 1020;
            alButton1.Text = "结  算";
            alButton1.UseVisualStyleBackColor = true;
            alButton1.Click += alButton1_Click;
            // 
            // FormReceivables
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(694, 369);
            Controls.Add(alButton1);
            Controls.Add(checkBox1);
            Controls.Add(comboBox_Member);
            Controls.Add(myDataGrid_Sell);
            Controls.Add(myDataGrid1);
            Controls.Add(label3);
            Controls.Add(myNumberTextBox_Money);
            Controls.Add(label2);
            Controls.Add(label_TotalMoney);
            Controls.Add(label1);
            Name = "FormReceivables";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "收款单";
            Load += FormReceivables_Load;
            ((System.ComponentModel.ISupportInitialize)myDataGrid1).EndInit();
            ((System.ComponentModel.ISupportInitialize)myDataGrid_Sell).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
