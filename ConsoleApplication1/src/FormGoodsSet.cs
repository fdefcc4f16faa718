/*
 * Adds goods when built without arguments and edits one when given a GoodsInfo. Load binds the
 * class and brand combos and builds the type-1 custom fields inside alGroupBox1. In edit mode it
 * then copies the item and its custom values into the controls. Save checks the required fields,
 * builds a GoodsInfo and calls Goods.Add or Goods.Update with the custom field hash. It then
 * writes a SummaryLog entry and raises click. Add mode keeps the window open for the next item,
 * while edit mode closes it.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AlSkin.AlForm;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 商品设置：增加 () / 修改 (GoodsInfo) 商品，含自定义属性(Type=1)和照片
    /// </summary>
    public class FormGoodsSet : AlBaseForm
    {
        /// <summary>
        /// 保存成功后的事件
        /// </summary>
        public event GoodsHandler click;

        /// <summary>
        /// Null means add mode; only the GoodsInfo constructor sets it.
        /// </summary>
        private GoodsInfo _goods = null;
        /// <summary>
        /// Created in Load, so the save handler depends on Load having run first.
        /// </summary>
        private CustomFieldModel _custom;

        public FormGoodsSet()
        {
            InitializeComponent();
        }

        public FormGoodsSet(GoodsInfo goods)
        {
            InitializeComponent();
            _goods = goods;
        }

        private void FormGoodsSet_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
            comboBox_Class.DataSource = new GoodsClass().GetList("");
            comboBox_Class.DisplayMember = "ClassName";
            comboBox_Class.ValueMember = "ID";
            // No class is selected at first; save refuses to continue until the user picks one.
            comboBox_Class.SelectedIndex = -1;
            new Brand().BindCombo(comboBox_Brand, false);
            _custom = new CustomFieldModel(1, alGroupBox1);
            // Custom fields must exist before AssignCustomField fills them in edit mode.
            _custom.LoadCustomField();
            if (_goods != null)
            {
                // 货号只能通过货号修改(FormGoodsCode)更改
                textBox_Code.Text = _goods.Code;
                textBox_Code.ReadOnly = true;
                textBox_Name.Text = _goods.Name;
                textBox_Unit.Text = _goods.Unit;
                textBox_Capacity.Text = _goods.Capacity;
                // Two decimals are always shown, for example 12.5 becomes "12.50".
                textBox_Price.Text = _goods.Price.ToString("0.00");
                textBox_PurPrice.Text = _goods.PurPrice.ToString("0.00");
                checkBox_Discount.Checked = _goods.Discount;
                textBox_Remark.Text = _goods.Remark;
                comboBox_Class.SelectedValue = (int)_goods.ClassID;
                comboBox_Brand.SelectedValue = (int)_goods.BrandID;
                myPicture1.PhotoPath = _goods.Photo;
                // The image is loaded only when the path is non-empty and the file exists.
                // PhotoPath is set either way, so saving keeps the stored path even when the file
                // is missing.
                if (_goods.Photo != "" && File.Exists(_goods.Photo))
                {
                    myPicture1.Image = Image.FromFile(_goods.Photo);
                }
                // The full goods row is read again by ID to get the custom field values; Rows[0]
                // expects that row to exist.
                _custom.AssignCustomField(new Goods().GetItem(" Goods.ID=" + _goods.id).Rows[0]);
            }
        }

        private void button_Keep_Click(object sender, EventArgs e)
        {
            // Only code, name and class are required, and brand may stay empty.
            if (textBox_Code.Text == "" || textBox_Name.Text == "" || comboBox_Class.SelectedValue == null)
            {
                MessageBox.Show("请将信息填写完整", "");
                return;
            }
            // No brand selected is stored as 0.
            long brandid = comboBox_Brand.SelectedValue == null ? 0 : long.Parse(comboBox_Brand.SelectedValue.ToString());
            // Both price boxes go through decimal.Parse, so they must hold numeric text or the
            // parse throws.
            GoodsInfo model = new GoodsInfo(textBox_Code.Text, decimal.Parse(textBox_Price.Text), textBox_Unit.Text, textBox_Name.Text, textBox_Remark.Text,
                long.Parse(comboBox_Class.SelectedValue.ToString()), brandid, comboBox_Brand.Text, comboBox_Class.Text, textBox_Capacity.Text,
                decimal.Parse(textBox_PurPrice.Text), checkBox_Discount.Checked, myPicture1.PhotoPath);
            if (_goods == null)
            {
                // Codes are checked for duplicates only when adding, since the code box is
                // read-only in edit mode.
                if (new Goods().Exists(model.Code))
                {
                    MessageBox.Show("商品货号已存在！");
                    return;
                }
                if (!new Goods().Add(model, _custom.GetCustomHash()))
                {
                    MessageBox.Show("添加失败！");
                    return;
                }
                new SummaryLog().Add(new SummaryLogInfo("添加商品；商品编号：" + model.Code + ",商品名称：" + model.Name, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Add));
                MessageBox.Show("添加成功！");
                // 窗口保持打开以便继续添加，清空货号和名称
                textBox_Code.Text = "";
                textBox_Name.Text = "";
                if (click != null)
                {
                    // Subscribers are notified after every successful save, in both add and edit
                    // mode.
                    click();
                }
            }
            else
            {
                // Copying the ID makes Update target the record that was opened.
                model.id = _goods.id;
                if (!new Goods().Update(model, _custom.GetCustomHash()))
                {
                    MessageBox.Show("修改失败！");
                    return;
                }
                new SummaryLog().Add(new SummaryLogInfo("修改商品；商品编号：" + model.Code + ",商品名称：" + model.Name, DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Edit));
                MessageBox.Show("修改成功！");
                if (click != null)
                {
                    click();
                }
                // Only edit mode closes after saving.
                this.Close();
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 品牌设置：关闭后重新绑定品牌并保留原选择
        /// </summary>
        private void linkLabel_Brand_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            List_Brand frm = new List_Brand();
            frm.dbclick += new BrandHandler(Brand_Choice);
            frm.ShowDialog();
        }

        private void Brand_Choice(BrandInfo brand)
        {
            // BindCombo rebinds the list, so the current choice is saved first. A brand returned
            // by List_Brand takes priority; with none, the old choice is put back.
            object value = comboBox_Brand.SelectedValue;
            new Brand().BindCombo(comboBox_Brand, false);
            if (brand != null)
                comboBox_Brand.SelectedValue = (int)brand.ID;
            else if (value != null)
                comboBox_Brand.SelectedValue = value;
        }

        private void myPicture1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "图片文件|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Path and image are set together so the next save stores the file that was
                // picked.
                myPicture1.PhotoPath = dialog.FileName;
                myPicture1.Image = Image.FromFile(dialog.FileName);
            }
        }

        #region 初始化
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox textBox_Code;
        private Label label2;
        private TextBox textBox_Name;
        private Label label3;
        private TextBox textBox_Unit;
        private Label label4;
        private TextBox textBox_Capacity;
        private Label label5;
        private MyNumberTextBox textBox_Price;
        private Label label6;
        private MyNumberTextBox textBox_PurPrice;
        private CheckBox checkBox_Discount;
        private Label label7;
        private ComboBox comboBox_Class;
        private Label label8;
        private ComboBox comboBox_Brand;
        private LinkLabel linkLabel_Brand;
        private Label label9;
        private TextBox textBox_Remark;
        private myPicture myPicture1;
        private AlSkin.AlControl.AlGroupBox alGroupBox1;
        private AlSkin.AlControl.AlButton button_Keep;
        private AlSkin.AlControl.AlButton button4;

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
            this.label1 = new Label();
            this.textBox_Code = new TextBox();
            this.label2 = new Label();
            this.textBox_Name = new TextBox();
            this.label3 = new Label();
            this.textBox_Unit = new TextBox();
            this.label4 = new Label();
            this.textBox_Capacity = new TextBox();
            this.label5 = new Label();
            this.textBox_Price = new MyNumberTextBox();
            this.label6 = new Label();
            this.textBox_PurPrice = new MyNumberTextBox();
            this.checkBox_Discount = new CheckBox();
            this.label7 = new Label();
            this.comboBox_Class = new ComboBox();
            this.label8 = new Label();
            this.comboBox_Brand = new ComboBox();
            this.linkLabel_Brand = new LinkLabel();
            this.label9 = new Label();
            this.textBox_Remark = new TextBox();
            this.myPicture1 = new myPicture();
            this.alGroupBox1 = new AlSkin.AlControl.AlGroupBox();
            this.button_Keep = new AlSkin.AlControl.AlButton();
            this.button4 = new AlSkin.AlControl.AlButton();
            ((System.ComponentModel.ISupportInitialize)(this.myPicture1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(20, 43);
            this.label1.Name = "label1";
            this.label1.Text = "商品货号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(20, 73);
            this.label2.Name = "label2";
            this.label2.Text = "商品名称";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(20, 103);
            this.label3.Name = "label3";
            this.label3.Text = "单    位";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(20, 133);
            this.label4.Name = "label4";
            this.label4.Text = "规    格";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Location = new Point(20, 163);
            this.label5.Name = "label5";
            this.label5.Text = "销售价格";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Location = new Point(20, 193);
            this.label6.Name = "label6";
            this.label6.Text = "进货价格";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.Location = new Point(250, 43);
            this.label7.Name = "label7";
            this.label7.Text = "商品类别";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.Location = new Point(250, 73);
            this.label8.Name = "label8";
            this.label8.Text = "品    牌";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = Color.Transparent;
            this.label9.Location = new Point(250, 103);
            this.label9.Name = "label9";
            this.label9.Text = "备    注";
            // 
            // textBox_Code
            // 
            this.textBox_Code.Location = new Point(80, 40);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.Size = new Size(150, 21);
            this.textBox_Code.TabIndex = 0;
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new Point(80, 70);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new Size(150, 21);
            this.textBox_Name.TabIndex = 1;
            // 
            // textBox_Unit
            // 
            this.textBox_Unit.Location = new Point(80, 100);
            this.textBox_Unit.Name = "textBox_Unit";
            this.textBox_Unit.Size = new Size(150, 21);
            this.textBox_Unit.TabIndex = 2;
            // 
            // textBox_Capacity
            // 
            this.textBox_Capacity.Location = new Point(80, 130);
            this.textBox_Capacity.Name = "textBox_Capacity";
            this.textBox_Capacity.Size = new Size(150, 21);
            this.textBox_Capacity.TabIndex = 3;
            // 
            // textBox_Price
            // 
            this.textBox_Price.Location = new Point(80, 160);
            this.textBox_Price.Name = "textBox_Price";
            this.textBox_Price.Size = new Size(150, 21);
            this.textBox_Price.TabIndex = 4;
            // 
            // textBox_PurPrice
            // 
            this.textBox_PurPrice.Location = new Point(80, 190);
            this.textBox_PurPrice.Name = "textBox_PurPrice";
            this.textBox_PurPrice.Size = new Size(150, 21);
            this.textBox_PurPrice.TabIndex = 5;
            // 
            // checkBox_Discount
            // 
            this.checkBox_Discount.AutoSize = true;
            this.checkBox_Discount.BackColor = Color.Transparent;
            this.checkBox_Discount.Location = new Point(80, 216);
            this.checkBox_Discount.Name = "checkBox_Discount";
            this.checkBox_Discount.TabIndex = 6;
            this.checkBox_Discount.Text = "进货价按销售价折扣(折)计";
            this.checkBox_Discount.UseVisualStyleBackColor = false;
            // 
            // comboBox_Class
            // 
            this.comboBox_Class.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Class.Location = new Point(310, 40);
            this.comboBox_Class.Name = "comboBox_Class";
            this.comboBox_Class.Size = new Size(150, 20);
            this.comboBox_Class.TabIndex = 7;
            // 
            // comboBox_Brand
            // 
            this.comboBox_Brand.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Brand.Location = new Point(310, 70);
            this.comboBox_Brand.Name = "comboBox_Brand";
            this.comboBox_Brand.Size = new Size(150, 20);
            this.comboBox_Brand.TabIndex = 8;
            // 
            // linkLabel_Brand
            // 
            this.linkLabel_Brand.AutoSize = true;
            this.linkLabel_Brand.BackColor = Color.Transparent;
            this.linkLabel_Brand.Location = new Point(466, 73);
            this.linkLabel_Brand.Name = "linkLabel_Brand";
            this.linkLabel_Brand.TabIndex = 9;
            this.linkLabel_Brand.TabStop = true;
            this.linkLabel_Brand.Text = "设 置";
            this.linkLabel_Brand.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_Brand_LinkClicked);
            // 
            // textBox_Remark
            // 
            this.textBox_Remark.Location = new Point(310, 100);
            this.textBox_Remark.Multiline = true;
            this.textBox_Remark.Name = "textBox_Remark";
            this.textBox_Remark.Size = new Size(200, 51);
            this.textBox_Remark.TabIndex = 10;
            // 
            // myPicture1
            // 
            this.myPicture1.Cursor = Cursors.Hand;
            this.myPicture1.Location = new Point(310, 160);
            this.myPicture1.Name = "myPicture1";
            this.myPicture1.Size = new Size(100, 75);
            this.myPicture1.SizeMode = PictureBoxSizeMode.Zoom;
            this.myPicture1.TabStop = false;
            this.myPicture1.Click += new EventHandler(this.myPicture1_Click);
            // 
            // alGroupBox1
            // 
            this.alGroupBox1.BackColor = Color.Transparent;
            this.alGroupBox1.Location = new Point(12, 245);
            this.alGroupBox1.Name = "alGroupBox1";
            this.alGroupBox1.Size = new Size(510, 130);
            this.alGroupBox1.TabStop = false;
            this.alGroupBox1.Text = "自定义属性";
            // 
            // button_Keep
            // 
            this.button_Keep.BackColor = Color.Transparent;
            this.button_Keep.BaseColor = Color.Transparent;
            this.button_Keep.Cursor = Cursors.Hand;
            this.button_Keep.FlatStyle = FlatStyle.Flat;
            this.button_Keep.Location = new Point(150, 385);
            this.button_Keep.Name = "button_Keep";
            this.button_Keep.Size = new Size(77, 28);
            this.button_Keep.TabIndex = 11;
            this.button_Keep.Text = "保  存";
            this.button_Keep.UseVisualStyleBackColor = false;
            this.button_Keep.Click += new EventHandler(this.button_Keep_Click);
            // 
            // button4
            // 
            this.button4.BackColor = Color.Transparent;
            this.button4.BaseColor = Color.Transparent;
            this.button4.Cursor = Cursors.Hand;
            this.button4.FlatStyle = FlatStyle.Flat;
            this.button4.Location = new Point(310, 385);
            this.button4.Name = "button4";
            this.button4.Size = new Size(77, 28);
            this.button4.TabIndex = 12;
            this.button4.Text = "关   闭";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // FormGoodsSet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(534, 424);
            this.Controls.AddRange(new Control[] {
                this.label1, this.textBox_Code, this.label2, this.textBox_Name, this.label3, this.textBox_Unit,
                this.label4, this.textBox_Capacity, this.label5, this.textBox_Price, this.label6, this.textBox_PurPrice,
                this.checkBox_Discount, this.label7, this.comboBox_Class, this.label8, this.comboBox_Brand, this.linkLabel_Brand,
                this.label9, this.textBox_Remark, this.myPicture1, this.alGroupBox1, this.button_Keep, this.button4});
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGoodsSet";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "商品设置";
            this.Load += new EventHandler(this.FormGoodsSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.myPicture1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
