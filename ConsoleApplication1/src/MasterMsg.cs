/*
 * A Windows Forms dialog that adds or edits one operator account: login, password, name, phone,
 * sex and a three-level permission tree built from an XML resource. The field mi is the shared
 * mode flag: null means adding, and a record means editing it. Load builds the tree first, then in
 * edit mode fills the fields and ticks nodes from the record's comma-wrapped authority string.
 * Save validates the input and joins the codes of checked nodes into a ",code,code," string. It
 * checks the login for duplicates only when adding, then calls Update or Add on SqlDAL.Master. Two
 * tree handlers keep checks consistent: unchecking a node clears the nodes below it, and checking
 * one by mouse ticks the nodes above it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ConsoleApplication1;

using AlSkin.AlForm;
using AlSkin.AlControl;
using SqlDAL;


namespace ConsoleApplication1
{
	/// <summary>
	/// The constructor used decides the mode: without an argument the form adds a new operator, and
	/// with a MasterInfo it edits that record.
	/// </summary>
	public class MasterMsg : AlBaseForm
	{


        /// <summary>
        /// Null in add mode and the edited record in edit mode; Load and the save handler branch on
        /// it, and the save handler clears it after an update.
        /// </summary>
        MasterInfo mi;

        public event FormMessageHandler MasterChangeOk;

        /// <summary>
        /// Disposed in Dispose only when it has been set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AlButton button_Save;
        private AlGroupBox groupBox2;
        private Panel panel1;
        private TreeView treeView_List;
        private AlGroupBox groupBox1;
        private CheckBox checkBox_Pwd;
        private ComboBox comboBox_Sex;
        private Label label6;
        private TextBox textBox_Telephone;
        private Label label5;
        private TextBox textBox_Name;
        private Label label4;
        private TextBox textBox_RePwd;
        private Label label3;
        private TextBox textBox_Pwd;
        private Label label2;
        private TextBox textBox_Account;
        private Label label1;

        /// <summary>
        /// Leaves mi null, so Load and the save handler take the add path.
        /// </summary>
        public MasterMsg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the record; the controls are filled later in Load, after the tree exists.
        /// </summary>
        public MasterMsg(MasterInfo _info)
        {
            mi = _info;
            InitializeComponent();
        }


        /// <summary>
        /// 绑定权限
        /// </summary>
        private void BindTree()
        {
            XmlDocument doc = new XmlDocument();
            // Any failure to read or parse the resource is reported as one XML-format error, and
            // the original exception is dropped.
            try
            {
                doc.LoadXml(ConsoleApplication1.Properties.Resources.Str_Authority);
            }
            catch
            {
                throw new Exception("读取操作人员权限配置失败，XML格式错误");
            }
            // Expects a root element whose children have Text and Code attributes, with "page"
            // children and then "item" children. A missing attribute throws a
            // NullReferenceException, which is not caught.
            foreach (XmlNode modeNode in doc.DocumentElement.ChildNodes)
            {
                // Each node's Name holds the XML Code, which is what the save handler writes into
                // the authority string and BindEditMsg matches against.
                TreeNode modeTree = new TreeNode();
                modeTree.Text = modeNode.Attributes["Text"].InnerText;
                modeTree.Name = modeNode.Attributes["Code"].InnerText;
                modeTree.Checked = false;

                // SelectNodes with a bare name matches only direct children, so deeper or
                // differently named elements are ignored.
                foreach (XmlNode pageNode in modeNode.SelectNodes("page"))
                {
                    TreeNode pageTree = new TreeNode();
                    pageTree.Text = pageNode.Attributes["Text"].InnerText;
                    pageTree.Name = pageNode.Attributes["Code"].InnerText;
                    pageTree.Checked = false;
                    modeTree.Nodes.Add(pageTree);

                    foreach (XmlNode itemNode in pageNode.SelectNodes("item"))
                    {
                        TreeNode itemTree = new TreeNode();
                        itemTree.Text = itemNode.Attributes["Text"].InnerText;
                        itemTree.Name = itemNode.Attributes["Code"].InnerText;
                        itemTree.Checked = false;
                        pageTree.Nodes.Add(itemTree);
                    }
                }

                // The mode node is added after its whole subtree is built.
                treeView_List.Nodes.Add(modeTree);
            }

            // Expanding every level can scroll the view, so TopNode brings the first root back
            // into sight.
            treeView_List.ExpandAll();
            if (treeView_List.Nodes.Count > 0)
            {
                treeView_List.TopNode = treeView_List.Nodes[0];
            }
        }


        /// <summary>
        /// 判断输入是否为空
        /// </summary>
        /// <returns></returns>
        private bool CheckInput()
        {
            // Only an exactly empty string is refused; an account of spaces passes.
            if (textBox_Account.Text == "")
            {
                MessageBox.Show("请输入登录账号。");
                textBox_Account.Focus();
                return false;
            }

            // Both password boxes are empty when "keep password" is ticked, so this comparison
            // passes in that case.
            if (textBox_Pwd.Text != textBox_RePwd.Text)
            {
                MessageBox.Show("两次密码输入不一致。");
                return false;
            }

            // Telephone and sex may be left empty; only the account, matching passwords, the name
            // and a loaded tree are required.
            if (textBox_Name.Text == "")
            {
                MessageBox.Show("姓名不能为空的。");
                return false;
            }

            // An empty tree means the permission configuration did not load. Saving then would
            // store "," and wipe the operator's rights, so the save is refused.
            if (treeView_List.Nodes.Count == 0)
            {
                MessageBox.Show("未能加载正确的权限配置，无法保存数据。");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 绑定编辑信息
        /// </summary>
        private void BindEditMsg()
        {
            // This is the only place the keep-password box is shown, so it exists only in edit
            // mode; Load sets its Checked value afterwards.
            checkBox_Pwd.Visible = true;
            checkBox_Pwd.Checked = false;
            textBox_Account.Text = mi.Account;
            textBox_Name.Text = mi.Name;
            comboBox_Sex.Text = mi.Sex;
            textBox_Telephone.Text = mi.Tel;
            
            // A read-only account box in edit mode is why the save handler can skip the
            // duplicate-login check.
            textBox_Account.ReadOnly = true;

            foreach (TreeNode modeTree in treeView_List.Nodes)
            {
                // Parents are set before their children, so any clearing AfterCheck does when a
                // parent is unchecked is overwritten by the child loops that follow.
                modeTree.Checked = false;
                // The stored authority string is wrapped in commas, so matching ",code," only hits
                // whole codes; e.g. ",A1,A10," contains ",A1," but searching for ",A" finds
                // nothing. The built-in "admin" account gets every node checked whatever it
                // stores.
                if (mi.Authority.IndexOf("," + modeTree.Name + ",") != -1 || mi.Account == "admin")
                {
                    modeTree.Checked = true;
                }
                foreach (TreeNode pageTree in modeTree.Nodes)
                {
                    pageTree.Checked = false;
                    if (mi.Authority.IndexOf("," + pageTree.Name + ",") != -1 || mi.Account == "admin")
                    {
                        pageTree.Checked = true;
                    }
                    foreach (TreeNode itemTree in pageTree.Nodes)
                    {
                        if (mi.Authority.IndexOf("," + itemTree.Name + ",") != -1 || mi.Account == "admin")
                        {
                            itemTree.Checked = true;
                        }
                        else
                        {
                            itemTree.Checked = false;
                        }
                    }

                    // Each item node's check fires AfterCheck, which can cascade to its page.
                    // Re-checking the page here makes sure admin's page nodes end up checked.
                    if (mi.Account == "admin")
                    {
                        pageTree.Checked = true;
                    }

                }
            }

            //admin管理员 不能修改权限
            if (mi.Account == "admin")
            {
                // Admin's account box and tree are disabled; any other account gets them
                // re-enabled, so the form never keeps a disabled state from before.
                textBox_Account.Enabled = false;
                treeView_List.Enabled = false;
            }
            else
            {
                textBox_Account.Enabled = true;
                treeView_List.Enabled = true;
            }
        }


		private void MasterMsg_Load(object sender, EventArgs e)
		{
            // Overrides the designer's fixed background and icon with the program-wide values.
            this.BackColor = Program.BackColor;
            this.Icon = Program.LogoIco;

            BindTree();

            // The tree must be built before BindEditMsg, because BindEditMsg checks nodes that
            // already exist. mi being null means the form is adding a new operator.
            if (mi != null)
            {
                BindEditMsg();
            }

            // This runs after BindEditMsg: an edit opens with the keep-password option ticked, so
            // saving without typing a new password keeps the stored one.
            checkBox_Pwd.Checked = mi != null;
            // Setting Checked above raises CheckedChanged only when the value changes, so these
            // lines also set the state in add mode, where the box stays false and both password
            // boxes stay enabled.
            textBox_RePwd.Enabled = !checkBox_Pwd.Checked;
            textBox_Pwd.Enabled = !checkBox_Pwd.Checked;
        }


        private void button_Save_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
            {
                return;
            }

            #region 设置权限
            // Example: mode "M" and page "P" checked and item "I" unchecked gives ",M,P,".
            System.Text.StringBuilder sb_Authority = new System.Text.StringBuilder();
            // A leading comma, plus the trailing comma after each code, makes the result look like
            // ",A,B,", which is the shape BindEditMsg searches with ",code,". With nothing checked
            // the result is just ",".
            sb_Authority.Append(",");
            foreach (TreeNode modeTree in treeView_List.Nodes)
            {
                // A node without a code is skipped, so an empty Name never produces ",,".
                if (modeTree.Checked && modeTree.Name != "")
                {
                    sb_Authority.Append(modeTree.Name + ",");
                }
                foreach (TreeNode pageTree in modeTree.Nodes)
                {
                    if (pageTree.Checked && pageTree.Name != "")
                    {
                        sb_Authority.Append(pageTree.Name + ",");
                    }
                    foreach (TreeNode itemTree in pageTree.Nodes)
                    {
                        if (itemTree.Checked && itemTree.Name != "")
                        {
                            sb_Authority.Append(itemTree.Name + ",");
                        }
                    }
                }
            }
            #endregion

            // A new data-access object is created for each save.
            SqlDAL.Master master = new SqlDAL.Master();

            bool exists = false;
            // The duplicate-login check runs only when adding. When editing, the account box is
            // read-only, so the login cannot change.
            if (mi == null)
            {
                exists = master.Exists(textBox_Account.Text);
            }
            if (exists)
            {
                MessageBox.Show("此登录账号已经存在，请更换账号。");
                textBox_Account.Focus();
                textBox_Account.SelectAll();
                return;
            }

            // A null password means "leave the stored password unchanged". This only applies in
            // edit mode, because checkBox_Pwd is made visible only by BindEditMsg.
            string str_Pwd = checkBox_Pwd.Visible && checkBox_Pwd.Checked ? null : textBox_Pwd.Text;

            MasterInfo masterInfo = new MasterInfo(textBox_Name.Text, str_Pwd, textBox_Account.Text,
                    sb_Authority.ToString(), textBox_Telephone.Text,comboBox_Sex.Text, "");
            if (mi != null)
            {
                // The edited record's ID selects which stored row Update changes; every other
                // field comes from the controls.
                masterInfo.ID = mi.ID;
                master.Update(masterInfo);
                // Clearing mi stops a second click from updating the same record again before the
                // window closes.
                mi = null;
            }
            else
            {
                master.Add(masterInfo);
            }

            MessageBox.Show("保存成功！");
            // Close is reached only after Add or Update returns; an exception from them or from
            // Exists is not caught in this method.
            Close();
        }

        /// <summary>
        /// Ticking clears both password boxes, which keeps CheckInput's comparison equal and makes
        /// the save send null. Unticking only re-enables the boxes and leaves them empty.
        /// </summary>
        private void checkBox_EmptyPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Pwd.Checked)
            {
                textBox_Pwd.Text = "";
                textBox_RePwd.Text = "";
                textBox_RePwd.Enabled = false;
                textBox_Pwd.Enabled = false;
            }
            else
            {
                textBox_RePwd.Enabled = true;
                textBox_Pwd.Enabled = true;
            }
        }

        /// <summary>
        /// Unchecking a parent clears all of its children. Checking a parent leaves its children as
        /// they are, so checking never cascades downward.
        /// </summary>
        private void treeView_List_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting node.Checked here raises AfterCheck again for that child, so the clearing
            // continues down through every level of the tree.
            if (e.Node.Nodes.Count > 0 && !e.Node.Checked)
            {
                foreach (TreeNode node in e.Node.Nodes)
                {
                    node.Checked = e.Node.Checked;
                }
            }
        }

        /// <summary>
        /// When a child is checked by mouse, its page and mode ancestors are checked too, so a
        /// saved item code is never left without its parents. This runs on any mouse click, not
        /// only on the checkbox itself.
        /// </summary>
        private void treeView_List_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A click that unchecks a node leaves its parents alone, and only two levels up are
            // reached, which matches the three-level tree BindTree builds.
            if (e.Node.Checked)
            {
                if (e.Node.Parent != null)
                {
                    e.Node.Parent.Checked = true;

                    if (e.Node.Parent.Parent != null)
                    {
                        e.Node.Parent.Parent.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Releases the component container when disposing, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions every control and wires the handlers: Save click, tree AfterCheck
        /// and NodeMouseClick, the password box's CheckedChanged and the form's Load. The tree's
        /// CheckBoxes setting is what all the permission logic reads and writes.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_Save = new AlButton();
            this.groupBox2 = new AlGroupBox();
            this.panel1 = new Panel();
            this.treeView_List = new TreeView();
            this.groupBox1 = new AlGroupBox();
            this.checkBox_Pwd = new CheckBox();
            this.comboBox_Sex = new ComboBox();
            this.label6 = new Label();
            this.textBox_Telephone = new TextBox();
            this.label5 = new Label();
            this.textBox_Name = new TextBox();
            this.label4 = new Label();
            this.textBox_RePwd = new TextBox();
            this.label3 = new Label();
            this.textBox_Pwd = new TextBox();
            this.label2 = new Label();
            this.textBox_Account = new TextBox();
            this.label1 = new Label();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Save
            // 
            this.button_Save.BackColor = Color.Transparent;
            this.button_Save.BaseColor = Color.Transparent;
            this.button_Save.Cursor = Cursors.Hand;
            this.button_Save.ForeColor = SystemColors.ControlText;
            this.button_Save.Location = new Point(205, 363);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new Size(75, 23);
            this.button_Save.TabIndex = 9;
            this.button_Save.Text = "保存设置";
            this.button_Save.UseVisualStyleBackColor = false;
            this.button_Save.Click += new EventHandler(this.button_Save_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.groupBox2.BackColor = Color.Transparent;
            this.groupBox2.BorderColor = Color.FromArgb(190, 208, 153);
            this.groupBox2.BorderStyle = GroupBoxBorderStyle.Rectangle;
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Location = new Point(280, 38);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(200, 321);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "操作权限";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.treeView_List);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(194, 301);
            this.panel1.TabIndex = 0;
            // 
            // treeView_List
            // 
            this.treeView_List.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.treeView_List.BorderStyle = BorderStyle.None;
            this.treeView_List.CheckBoxes = true;
            this.treeView_List.Location = new Point(0, 0);
            this.treeView_List.Name = "treeView_List";
            this.treeView_List.Size = new Size(194, 304);
            this.treeView_List.TabIndex = 0;
            this.treeView_List.AfterCheck += new TreeViewEventHandler(this.treeView_List_AfterCheck);
            this.treeView_List.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeView_List_NodeMouseClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.BorderColor = Color.FromArgb(190, 208, 153);
            this.groupBox1.BorderStyle = GroupBoxBorderStyle.Rectangle;
            this.groupBox1.Controls.Add(this.checkBox_Pwd);
            this.groupBox1.Controls.Add(this.comboBox_Sex);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textBox_Telephone);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBox_Name);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBox_RePwd);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox_Pwd);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBox_Account);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(15, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(265, 321);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本信息";
            // 
            // checkBox_Pwd
            // 
            this.checkBox_Pwd.AutoSize = true;
            this.checkBox_Pwd.Location = new Point(6, 271);
            this.checkBox_Pwd.Name = "checkBox_Pwd";
            this.checkBox_Pwd.Size = new Size(132, 16);
            this.checkBox_Pwd.TabIndex = 13;
            this.checkBox_Pwd.Text = "勾选后将不修改密码";
            this.checkBox_Pwd.UseVisualStyleBackColor = true;
            this.checkBox_Pwd.Visible = false;
            this.checkBox_Pwd.CheckedChanged += new EventHandler(this.checkBox_EmptyPwd_CheckedChanged);
            // 
            // comboBox_Sex
            // 
            this.comboBox_Sex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Sex.FormattingEnabled = true;
            this.comboBox_Sex.Items.AddRange(new object[] {
            "男",
            "女"});
            this.comboBox_Sex.Location = new Point(201, 267);
            this.comboBox_Sex.Name = "comboBox_Sex";
            this.comboBox_Sex.Size = new Size(47, 20);
            this.comboBox_Sex.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(158, 271);
            this.label6.Name = "label6";
            this.label6.Size = new Size(41, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "性别：";
            // 
            // textBox_Telephone
            // 
            this.textBox_Telephone.Location = new Point(71, 222);
            this.textBox_Telephone.Name = "textBox_Telephone";
            this.textBox_Telephone.Size = new Size(177, 21);
            this.textBox_Telephone.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(8, 229);
            this.label5.Name = "label5";
            this.label5.Size = new Size(65, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "联系电话：";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new Point(71, 172);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new Size(177, 21);
            this.textBox_Name.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 176);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "真实姓名：";
            // 
            // textBox_RePwd
            // 
            this.textBox_RePwd.Location = new Point(71, 126);
            this.textBox_RePwd.Name = "textBox_RePwd";
            this.textBox_RePwd.PasswordChar = '●';
            this.textBox_RePwd.Size = new Size(177, 21);
            this.textBox_RePwd.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 130);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "确认密码：";
            // 
            // textBox_Pwd
            // 
            this.textBox_Pwd.Location = new Point(71, 83);
            this.textBox_Pwd.Name = "textBox_Pwd";
            this.textBox_Pwd.PasswordChar = '●';
            this.textBox_Pwd.Size = new Size(177, 21);
            this.textBox_Pwd.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 87);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "登录密码：";
            // 
            // textBox_Account
            // 
            this.textBox_Account.Location = new Point(71, 38);
            this.textBox_Account.Name = "textBox_Account";
            this.textBox_Account.Size = new Size(177, 21);
            this.textBox_Account.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 44);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "登录账号：";
            // 
            // MasterMsg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 192, 192);
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(487, 398);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MasterMsg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "新增/修改操作员";
            this.Load += new EventHandler(this.MasterMsg_Load);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.button_Save, 0);
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
