/*
 * Runs the main window of an inventory program, which shows one page form at a time inside
 * panel_Main, with a tab strip above it listing the open pages. Menu items, toolbar buttons and
 * tab clicks all end in showForm. It checks the operator's permission code, reuses or replaces a
 * page with the same title, keeps _listfrm and the tab buttons in step, and moves label_Mask under
 * the active tab. showformtext maps a tab title back to its page constructor and permission code,
 * so tab clicks, closing and re-login can reopen pages by title. Loading applies the skin and
 * opens the navigation page, and closing asks for confirmation and copies the data file to a
 * backup folder.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace ConsoleApplication1
{
    /// <summary>
    /// Besides its designer controls, the window keeps two linked pieces of state: _listfrm, the
    /// open pages, and the button pairs on alLuckToolStrip1. showForm adds a pair only for a title
    /// not yet in _listfrm, and the close handler removes a pair together with its page.
    /// </summary>
    public class Main : AlSkin.AlForm.AlBaseForm
    {
        /// <summary>
        /// Owns the timer, tray icon and image list created in InitializeComponent. Dispose
        /// releases it, and with it those components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Given a 1000 ms interval in InitializeComponent and started in Main_Load. Each tick
        /// rewrites label_Time.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private Label label_Time;
        /// <summary>
        /// Tab strip for open pages. Item 0 is the designer's navigation button, and each page
        /// opened later adds a title button followed by a close button. The item count therefore
        /// stays odd, and the close handler relies on that layout.
        /// </summary>
        public AlSkin.AlControl.AlLuckToolStrip alLuckToolStrip1;
        private ToolStripButton toolStripButton_Add;
        private Panel panel1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 基本资料ToolStripMenuItem;
        private ToolStripMenuItem 客户资料ToolStripMenuItem;
        private ToolStripMenuItem 供货商资料ToolStripMenuItem;
        private ToolStripMenuItem 往来单位ToolStripMenuItem;
        private ToolStripMenuItem 员工资料ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem 商品资料ToolStripMenuItem;
        private ToolStripMenuItem 品牌资料ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 自定义属性ToolStripMenuItem;
        private ToolStripMenuItem 商品采购ToolStripMenuItem;
        private ToolStripMenuItem 商品采购ToolStripMenuItem1;
        private ToolStripMenuItem 采购退货ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem 商品销售ToolStripMenuItem1;
        private ToolStripMenuItem 销售退货ToolStripMenuItem;
        private ToolStripMenuItem 商品销售ToolStripMenuItem;
        private ToolStripMenuItem 商品采购报表ToolStripMenuItem;
        private ToolStripMenuItem 采购退货报表ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem 商品销售报表ToolStripMenuItem;
        private ToolStripMenuItem 销售退货报表ToolStripMenuItem;
        private ToolStripMenuItem 系统管理ToolStripMenuItem;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel1;
        private AlSkin.AlControl.AlButton alButton1;
        /// <summary>
        /// Holds the single page on display. showForm clears it before adding a page, and
        /// resizeForm and the close handler read the page back as Controls[0].
        /// </summary>
        public Panel panel_Main;
        private NotifyIcon notifyIcon1;
        private ToolStripMenuItem 操作员设置ToolStripMenuItem;
        public Label label_Master;
        /// <summary>
        /// Shown only in the "setup" type before registration. Main_Load decides this once.
        /// </summary>
        public LinkLabel linkLabel_Regist;
        private ToolStripMenuItem 全局参数设置ToolStripMenuItem;
        private ToolStripMenuItem 采购入库统计ToolStripMenuItem;
        private ToolStripMenuItem 采购退货统计ToolStripMenuItem;
        private ToolStripMenuItem 销售出库统计ToolStripMenuItem;
        private ToolStripMenuItem 销售退货统计ToolStripMenuItem;
        private Label label1;
        private ImageList imageList1;
        /// <summary>
        /// A line in the window's back colour, laid over the black separator label1 at the same
        /// height. showForm moves and widens it so the separator is hidden under the active tab.
        /// </summary>
        private Label label_Mask;
        public AlSkin.AlControl.AlLuckToolStrip alLuckToolStrip2;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton7;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton2;
        /// <summary>
        /// Open pages, matched by Text only. The navigation page is added first in Main_Load. A
        /// page replaced with close == true moves to the end of the list, while its tab stays where
        /// it was.
        /// </summary>
        private List<BaseNormalForm> _listfrm = new List<BaseNormalForm>();
        /// <summary>
        /// Read by Main_FormClosing; while it is false, closing skips the exit prompt and the
        /// backup. In this class only toolStripButton3_Click clears it.
        /// </summary>
        public bool _exit = true;
        public Main()
        {
            // Builds the controls and wires the event handlers, including Load, SizeChanged and
            // both closing events.
            InitializeComponent();
            _exit = true;
        }
        
        /// <summary>
        /// 广告图片跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Only a null array is guarded against; an empty array passes this check and then
            // fails when index 0 is read.
            if(Program.DVImage!=null)
            {
                // Each entry is split on commas. The second field is taken as the address to open,
                // so the first entry must contain at least one comma.
                string sdvurl = Program.DVImage[0].Split(new char[] { ',' })[1];
                // IExplore.exe is started by name, with the address as its only argument.
                Process.Start("IExplore.exe", sdvurl);
            }
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_Load(object sender, EventArgs e)
        {
            // 锁定时改 ShowInTaskbar 会重建窗口，Mono 随之再引发 Load：主窗体只加载一次。
            this.Load -= new System.EventHandler(this.Main_Load);
            // The tab strip, the toolbar, the mask and, further down, the window itself all take
            // Program.BackColor, so the mask blends with the background around it.
            alLuckToolStrip1.BackColor = Program.BackColor;
            alLuckToolStrip2.BackColor = Program.BackColor;
            // The navigation button's background is read from a path relative to the current
            // working directory, not from the embedded resource that later tabs use.
            toolStripButton_Add.BackgroundImage = new Bitmap("Resources/but_bg.png");
            label_Mask.BackColor = Program.BackColor;
            // label_Mask starts under the navigation button. Its left edge is the strip's own left
            // edge plus the strip padding and the button margin.
            label_Mask.Top = label1.Top;
            // Example with the designer values: strip Left 7, strip padding left 0 and button
            // margin left 2 give a Left of 9.
            label_Mask.Left = alLuckToolStrip1.Padding.Left + alLuckToolStrip1.Left + toolStripButton_Add.Margin.Left;
            // 83 with the designer size. showForm recomputes both the position and the width as
            // soon as the navigation page is shown.
            label_Mask.Width = toolStripButton_Add.Width;
            

            // Program.CurrMaster is read here, so it must already be set when the window loads.
            label_Master.Text = "当前操作员：" + Program.CurrMaster.Name;
            // The company title and the registration link depend on the "setup" type. In every
            // other type the link stays hidden.
            if (Program.Type == "setup")
            {
                // With an empty company name, the designer's title is kept.
                if (SystemArguments.Company != "")
                {
                    this.Text = SystemArguments.Company + "进销存管理系统";
                }
                if(Program.IsReg==false)
                {
                    linkLabel_Regist.Visible = true;
                }
                else
                {
                    linkLabel_Regist.Visible = false;
                }
            }
            else
            {
                linkLabel_Regist.Visible = false;
            }
            // The tray icon and the window icon share one icon object.
            notifyIcon1.Icon = Program.LogoIco;
            this.Icon = Program.LogoIco;
            timer1.Start();

            this.BackColor = Program.BackColor;
            // The navigation page is added to the list before showForm runs. showForm therefore
            // finds it by title and reuses it, and no close button is created for it. Its tab is
            // the designer's toolStripButton_Add.
            Form1 f = new Form1();
            _listfrm.Add(f);
            showForm(f, false, "");

            // The reminder query runs on a background thread so the window can appear without
            // waiting for the database. IsBackground lets the process end even if the query is
            // still running.
            Thread t = new Thread(LoadTodayRemind);
            t.IsBackground = true;
            t.Start();
        }
        private void LoadTodayRemind()
        {
            // Runs on the background thread started by Main_Load, so it touches no controls. The
            // five SystemArguments values go straight to the query.
            DataSet ds = new SqlDAL.Arguments().Today_Remind(SystemArguments.Birthday_Remind,
                SystemArguments.Stock_Number, SystemArguments.Mem_Receivable, SystemArguments.Supply_Payable, SystemArguments.Between_Payable);
            if (ds.Tables.Count > 0)//今日提醒
            {
                // The reminder dialog must be created on the UI thread, so it is posted back with
                // BeginInvoke. It is shown only when the query returned at least one table.
                this.BeginInvoke(new FormHandler(this.InvokeShowTodayRemind), ds);
            }
        }
        /// <summary>
        /// Called on the UI thread through BeginInvoke. ShowDialog blocks the main window until the
        /// reminder dialog is closed.
        /// </summary>
        private void InvokeShowTodayRemind(DataSet ds)
        {
            new Member_Birthday(ds).ShowDialog();
        }
        /// <summary>
        /// 实时时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // 24-hour format: at 2:05:09 PM the label reads 当前时间：14:05:09.
            this.label_Time.Text = "当前时间：" + System.DateTime.Now.ToString("HH:mm:ss");
        }
        private void Main_SizeChanged(object sender, EventArgs e)
        {
            // Fires on every size change, including maximize and restore. resizeForm refits
            // whatever page is in panel_Main at that moment.
            resizeForm();
        }
        /// <summary>
        /// 窗体显示，并设置窗体相关属性
        /// </summary>
        /// <param name="form"></param>
        /// <param name="close"></param>
        /// <param name="power"></param>
        public void showForm(BaseNormalForm form, bool close, string power)
        {
            // An empty power string skips the permission check. Only the navigation page is opened
            // this way.
            if (power != "")
            {
                // A refused request returns before the page, the list or the tab strip is touched,
                // so the new page instance is never shown.
                if (Program.HasAuthority(power) == false)
                {
                    MessageBox.Show("对不起，您没有此操作权限！");
                    return;
                }
            }
            // A Form can be added to panel_Main.Controls only when TopLevel is false, because
            // WinForms rejects a top-level form as a child control. Removing the border makes the
            // page look like part of the window.
            form.FormBorderStyle = FormBorderStyle.None;
            // Every page shown through showForm is set to stretch on both axes, overriding any
            // mode the page set for itself.
            form.ZoomMode = FormZoomMode.Both;
            form.TopLevel = false;
            form.StartPosition = FormStartPosition.Manual;
            // ZoomMode was just set to Both, so the centring branch and the Horizontal branch do
            // not run here. They take effect only in resizeForm, for pages whose mode is later
            // changed.
            if (form.ZoomMode == FormZoomMode.None || form.ZoomMode == FormZoomMode.Vertical)
            {
                form.Location = new Point((panel_Main.Width - form.Width) / 2, 0);
            }
            else
            {
                form.Location = new Point(0, 0);
            }
            if (form.ZoomMode == FormZoomMode.Both)
            {
                // Example with the designer panel size of 676 by 364: the page is placed at (0, 0)
                // and becomes 676 by 364.
                form.Width = panel_Main.Width;
            }
            else if (form.ZoomMode == FormZoomMode.Horizontal)
            {
                form.Width = panel_Main.Width;
            }

            form.Height = panel_Main.Height;
            bool found = false;
            // Open pages are told apart only by their Text. A second request for a title that is
            // already open does not add a new tab. With close == false, the existing instance is
            // resized and reused, and the new instance is never shown. With close == true, the old
            // instance is closed and the new one takes its place in the list.
            foreach (BaseNormalForm openForm in _listfrm)
            {
                // String == compares ordinally, so titles must match character for character.
                if (openForm.Text == form.Text)
                {
                    if (close == false)
                    {
                        // The reused page takes the size just computed for the new instance. form
                        // then refers to the old page, so the rest of the method works on it.
                        openForm.Size = form.Size;
                        form = openForm;
                    }
                    else
                    {
                        openForm.Close();
                        _listfrm.Remove(openForm);
                        // The list changes here, but the loop breaks right after, so the
                        // enumeration does not continue over the modified list.
                        _listfrm.Add(form);
                    }
                    found = true;
                    break;
                }
            }
            // A tab button pair is created only for a title seen for the first time. A replaced
            // page keeps its existing pair.
            if (found == false)
            {
                // The title button shows the page's Text and takes the page's Name. Its clicks go
                // to the same handler as the navigation button.
                ToolStripButton ts = new ToolStripButton(form.Text);
                ts.Name = form.Name;
                // Bold marks the new tab as active. The loop below sets the fonts of all tabs
                // again anyway.
                ts.Font = new Font(toolStripButton_Add.Font, FontStyle.Bold);
                ts.Click += new EventHandler(toolStripButton_Add_Click);
                // Later tabs take their background from the embedded resource, tiled to the button
                // size.
                ts.BackgroundImage = ConsoleApplication1.Properties.Resources.but_bg;
                ts.BackgroundImageLayout = ImageLayout.Tile;
                // The title has no right margin and the close button no left margin, so each pair
                // sits flush. Between one pair and the next there are 2 + 2 = 4 pixels.
                ts.Margin = new Padding(2, 0, 0, 2);
                alLuckToolStrip1.Items.Add(ts);
                ts = new ToolStripButton("");
                // Each opened page adds two items to the tab strip: a title button, then a close
                // button. The close button carries the page title in Name and has empty Text, so
                // it never matches a title, and the close handler uses its Name to find its page.
                ts.Image = new Bitmap("Resources/cross.png");
                ts.BackgroundImage = ConsoleApplication1.Properties.Resources.but_bg;
                ts.BackgroundImageLayout = ImageLayout.Tile;
                ts.DisplayStyle = ToolStripItemDisplayStyle.Image;
                ts.Margin = new Padding(0, 0, 2, 2);
                ts.Name = form.Text;
                ts.Click +=new EventHandler(toolStripButton_Close_Click);
                alLuckToolStrip1.Items.Add(ts);
                // The page joins _listfrm only after its button pair is on the strip.
                _listfrm.Add(form);
            }
            // Resets the mask to the strip's left edge. The loop below then adds the full width of
            // each item ahead of the active title.
            label_Mask.Left = alLuckToolStrip1.Left + alLuckToolStrip1.Padding.Left;

            found = false;
            // This moves label_Mask under the active tab. Every item before the active title adds
            // its left margin, width and right margin to the offset. Once the title is found, exit
            // stops the offset from growing. Example: if the navigation button is 83 wide with
            // margins 2 and 2, the first opened tab's mask starts 87 pixels further right.
            for(int i = 0;i<alLuckToolStrip1.Items.Count;i++)
            {
                // Items are told apart by their exact type name, so a separator never counts as a
                // tab. Close buttons have empty Text, so they always fall into the first branch
                // and only widen the offset.
                if (alLuckToolStrip1.Items[i].GetType().ToString() == "System.Windows.Forms.ToolStripButton" && alLuckToolStrip1.Items[i].Text != form.Text)
                {
                    alLuckToolStrip1.Items[i].Font = new Font(alLuckToolStrip1.Items[i].Font, FontStyle.Regular);
                }
                else if (alLuckToolStrip1.Items[i].GetType().ToString() == "System.Windows.Forms.ToolStripButton" && alLuckToolStrip1.Items[i].Text == form.Text)
                {
                    alLuckToolStrip1.Items[i].Font = new Font(alLuckToolStrip1.Items[i].Font, FontStyle.Bold);
                    // The mask starts as wide as the active title button.
                    label_Mask.Width = alLuckToolStrip1.Items[i].Width;
                    // Index 0 is the fixed navigation button, which has no close button. Every
                    // other title is followed by its close button, so the mask covers both items.
                    if (i != 0)
                    {
                        label_Mask.Width += alLuckToolStrip1.Items[i + 1].Width;
                    }
                    found = true;
                }
                if (found == false)
                {
                    label_Mask.Left += alLuckToolStrip1.Items[i].Margin.Left + alLuckToolStrip1.Items[i].Width + alLuckToolStrip1.Items[i].Margin.Right;
                }
            }
            // The panel always holds exactly one page. resizeForm relies on this by reading
            // Controls[0].
            panel_Main.Controls.Clear();
            // Clearing removes the previous page from the panel without closing it. That page
            // stays in _listfrm and can be shown again from its tab.
            panel_Main.Controls.Add(form);
            form.Show();

        }
        /// <summary>
        /// 窗体尺寸变动事件
        /// </summary>
        public void resizeForm()
        {
            // The maximized window is resized when it is created, before Main_Load has placed a
            // page in panel_Main; there is nothing to fit then.
            if (panel_Main.Controls.Count == 0) return;
            // The page is read back from Controls[0], the only control showForm leaves in the
            // panel.
            BaseNormalForm frm = panel_Main.Controls[0] as BaseNormalForm;

            frm.FormBorderStyle = FormBorderStyle.None;
            // Unlike showForm, this method respects the page's own ZoomMode.
            FormZoomMode zoom = frm.ZoomMode;//缩放方式

            frm.TopLevel = false;
            // Pages that do not stretch horizontally keep their own width and are centred.
            // Example: a 400-wide page in a 676-wide panel is placed at x = 138.
            if (zoom == FormZoomMode.None || zoom == FormZoomMode.Vertical)
            {
                frm.Location = new Point((panel_Main.Width - frm.Width) / 2, 0);
            }
            else
            {
                frm.Location = new Point(0, 0);
            }
            if (zoom == FormZoomMode.Both)
            {
                frm.Width = panel_Main.Width;
            }
            else if (zoom == FormZoomMode.Horizontal)
            {
                frm.Width = panel_Main.Width;
            }

            // Height always follows the panel, whatever the zoom mode.
            frm.Height = panel_Main.Height;
        }
        /// <summary>
        /// 已打开窗体选项卡点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            // Clicking a tab opens its page by title through showformtext. Because the page is
            // already listed, the existing instance is shown again.
            ToolStripButton ts = sender as ToolStripButton;
            this.showformtext(ts.Text);
            // Select moves the strip's highlight to the clicked tab.
            ts.Select();
        }
        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Close_Click(object sender, EventArgs e)
        {
            ToolStripButton ts = sender as ToolStripButton;
            // With fewer than two items only the navigation button is left, so there is no page to
            // close.
            if (alLuckToolStrip1.Items.Count < 2)
            {
                return;
            }
            // The strip layout is [navigation, title1, close1, title2, close2, ...], so Count is
            // odd. Stepping back by two from Count puts the title at i-2 and its close button at
            // i-1. Example: with Count 5, i=5 checks items 3 and 4, and i=3 checks items 1 and 2.
            // The loop stops before i reaches 2, so the navigation button is never removed.
            for (int i = alLuckToolStrip1.Items.Count; i > 2; i -= 2)
            {
                // The close button's Name holds its page title, set when the pair was created. It
                // is compared with the title button at i-2.
                if (ts.Name == alLuckToolStrip1.Items[i - 2].Text)
                {
                    // Controls[0] is the page on display.
                    if (panel_Main.Controls[0].Text == alLuckToolStrip1.Items[i - 2].Text)
                    {
                        // If the tab being closed is the one on display, another page is shown
                        // before it is removed. When an earlier tab exists, its title sits at i-4.
                        // When only the first opened tab is left (i == 3), i-3 is the navigation
                        // button at index 0.
                        if (i > 3)
                        {
                            this.showformtext(alLuckToolStrip1.Items[i - 4].Text);
                            alLuckToolStrip1.Items[i - 4].Select();
                        }
                        else
                        {
                            this.showformtext(alLuckToolStrip1.Items[i - 3].Text);
                            alLuckToolStrip1.Items[i - 3].Select();
                        }
                    }
                    // The page is found by title. Breaking straight after Remove keeps the foreach
                    // from continuing over the changed list.
                    foreach (BaseNormalForm openForm in _listfrm)
                    {
                        if (openForm.Text == ts.Name)
                        {
                            _listfrm.Remove(openForm);
                            openForm.Close();
                            break;
                        }
                    }
                    // The close button is removed before the title. Removing the higher index
                    // first keeps i-2 pointing at the title. Both are then released, and the
                    // page on display is shown again so label_Mask follows its shifted tab.
                    ToolStripItem title = alLuckToolStrip1.Items[i - 2];
                    alLuckToolStrip1.Items.Remove(alLuckToolStrip1.Items[i - 1]);
                    alLuckToolStrip1.Items.Remove(alLuckToolStrip1.Items[i - 2]);
                    title.Dispose();
                    ts.Image.Dispose();
                    ts.Dispose();
                    this.showformtext(panel_Main.Controls[0].Text);
                    break;
                }
            }
        }
        /// <summary>
        /// 窗体显示
        /// </summary>
        /// <param name="formtext"></param>
        private void showformtext(string formtext)
        {
            // The titles in this switch must match the Text of each page form exactly. Any title
            // missing from the switch makes its tab click do nothing.
            switch (formtext)
            {
                // Each title maps to the same constructor and permission code as the matching menu
                // or toolbar handler. With close == false, an open page of that title is reused
                // rather than rebuilt.
                case "客户设置":
                    this.showForm(new FormMember(), false, "p1_4");
                    break;
                case "商品资料":
                    this.showForm(new FormGoods(true), false, "p2_2");
                    break;
                case "供货商设置":
                    this.showForm(new FormSupply(), false, "p1_1");
                    break;
                case "往来单位设置":
                    this.showForm(new FormBetUnit(), false, "p1_5");
                    break;
                case "品牌设置":
                    this.showForm(new GH_Brand(), false, "p1_2");
                    break;
                case "员工设置":
                    this.showForm(new FormStaff(), false, "p1_3");
                    break;
                case "数据管理":
                    this.showForm(new SystemData(), false, "p3_2");
                    break;
                case "属性设置":
                    this.showForm(new SetCustom(), false, "p3_3");
                    break;
                case "短信发送":
                    this.showForm(new SMSTransmit(), false, "p3_4");
                    break;
                case "系统导航":
                    // The navigation page is the only entry with an empty permission code, so it
                    // is never refused.
                    this.showForm(new Form1(), false, "");
                    break;
                case "商品销售":
                    this.showForm(new FormGoodsSell(), false, "p4_1");
                    break;
                case "销售退货":
                    this.showForm(new FormReturnSell(), false, "p4_2");
                    break;
                case "采购进货":
                    this.showForm(new FormSpin_RK(), false, "p5_1");
                    break;
                case "采购退货":
                    this.showForm(new FormReturnfactory(), false, "p5_2");
                    break;
                    // The two titles differ only in the Boolean passed to the same page class.
                    case "其它入库单":
                    this.showForm(new FormGoods_PeriodAdd(true), false, "p5_3");
                    break;
                case "其它出库单":
                    this.showForm(new FormGoods_PeriodAdd(false), false, "p5_4");
                    break;
                case "采购入库查询":
                    // Several report pages take 0 or 1 to tell their two titles apart. For
                    // example, FormDan_CX(0) is 采购入库查询 and FormDan_CX(1) is 采购退货查询.
                    this.showForm(new FormDan_CX(0), false, "p7_3");
                    break;
                case "采购入库统计":
                    this.showForm(new FormReportGoodsPur(0), false, "p7_5");
                    break;
                case "采购退货查询":
                    this.showForm(new FormDan_CX(1), false, "p7_4");
                    break;
                case "采购退货统计":
                    this.showForm(new FormReportGoodsPur(1), false, "p7_6");
                    break;
                case "商品销售流水":
                    this.showForm(new FormReportSell(0), false, "p7_1");
                    break;
                case "商品退货流水":
                    this.showForm(new FormReportSell(1), false, "p7_2");
                    break;
                case "商品销售统计":
                    this.showForm(new FormReportGoodsSell(0), false, "p7_7");
                    break;
                case "商品退货统计":
                    this.showForm(new FormReportGoodsSell(1), false, "p7_8");
                    break;
                case "其它入库查询":
                    this.showForm(new FormPeriod(0), false, "p7_11");
                    break;
                case "其它出库查询":
                    this.showForm(new FormPeriod(1), false, "p7_12");
                    break;
                case "其它入库统计":
                    this.showForm(new FormGoodsPeriod(0), false, "p7_9");
                    break;
                case "其它出库统计":
                    this.showForm(new FormGoodsPeriod(1), false, "p7_10");
                    break;
                case "收款单":
                    this.showForm(new FormReceivables(), false, "p10_2");
                    break;
                case "付款单":
                    this.showForm(new FormPay(), false, "p10_1");
                    break;
                case "付款流水查询":
                    this.showForm(new FormReportPay(), false, "p11_1");
                    break;
                case "收款流水查询":
                    this.showForm(new FormReportReceivables(), false, "p11_2");
                    break;
                case "操作员管理":
                    this.showForm(new Master(), false, "p3_5");
                    break;
                case "参数设置":
                    this.showForm(new SystemSetup(), false, "p3_1");
                    break;
                case "盘点录入":
                    this.showForm(new FormInventoryAdd(), false, "p5_5");
                    break;
                case "盘点亏盈表":
                    this.showForm(new FormGoodsInventory(), false, "p7_13");
                    break;
            }

        }
        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void alButton1_Click(object sender, EventArgs e)
        {
            // Starts the browser executable with a fixed address as its argument.
            System.Diagnostics.Process.Start("IExplore.exe", "tencent://message/?uin=10000000&Site=support.example&Menu=yes");
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("IExplore.exe", "http://www.fenlenia.example");
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The updater is looked for in the program folder from Application.StartupPath, not in
            // the working directory.
            Process.Start(Application.StartupPath + @"\autoupdate.exe");
        }

        private void 客户资料ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu handlers use the same page constructors and permission codes as the
            // matching cases in showformtext. A later tab click reopens the page through
            // showformtext, so the two must agree.
            this.showForm(new FormMember(), false, "p1_4");
        }

        private void 供货商资料ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showForm(new FormSupply(), false, "p1_1");
        }

        private void 往来单位ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showForm(new FormBetUnit(), false, "p1_5");
        }

        private void 员工资料ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showForm(new FormStaff(), false, "p1_3");
        }

        private void 商品资料ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showForm(new FormGoods(true), false, "p2_2");
        }

        private void 品牌资料ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showForm(new GH_Brand(), false, "p1_2");
        }

        private void 自定义属性ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showForm(new SetCustom(), false, "p3_3");
        }

        private void 商品采购ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.showForm(new FormSpin_RK(), false, "p5_1");
        }

        private void 商品销售ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.showForm(new FormGoodsSell(), false, "p4_1");
        }

        private void 销售退货ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showForm(new FormReturnSell(), false, "p4_2");
        }

        private void 采购退货ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showForm(new FormReturnfactory(), false, "p5_2");
        }

        private void 商品采购报表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showForm(new FormDan_CX(0), false, "p7_3");
        }

        private void 采购退货报表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showForm(new FormDan_CX(1), false, "p7_4");
        }

        private void 商品销售报表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showForm(new FormReportSell(0), false, "p7_1");
        }

        private void 销售退货报表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showForm(new FormReportSell(1), false, "p7_2");
        }



        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // If the system was locked from the toolbar, the lock dialog is shown modally before
            // the window is restored.
            if (Program.IsLock == true)
            {
                // ShowDialog blocks until the lock dialog closes. The window is restored after
                // that, whatever the dialog returned.
                new FormLock().ShowDialog();
            }
            // Locking minimized the window and removed it from the taskbar, so here it is
            // maximized and shown again.
            this.WindowState = FormWindowState.Maximized;
            this.Show();
        }
        /// <summary>
        /// 程序关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // _exit is false only while the re-login dialog is open. Any close raised during that
            // time skips the confirmation and the backup.
            if (_exit == false)
            {
                return;
            }
            // Answering No cancels the close and shows the window again. In that case no backup is
            // made.
            if (MessageBox.Show("您确定要退出此系统吗？", "", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
                this.Show();
                return;
            }
            // An absolute folder on drive D, independent of where the program is installed.
            string dir = "D:/晨光软件数据备份/";
            try
            {
                // The data file is copied aside first, so the previous backup is removed only once the
                // new copy exists; a failed backup is reported and the window still closes.
                string copy = Path.GetTempFileName();
                // GetTempFileName creates an empty file, so File.Copy needs overwrite set to true
                // to copy onto it. The data file path is relative to the working directory.
                File.Copy("./D/default.luck", copy, true);
                if (Directory.Exists(dir))
                {
                    // The whole backup folder is deleted and created again on each exit, so it only
                    // ever holds the backup made by the latest exit. Deleting also clears any files
                    // placed there by hand.
                    Directory.Delete(dir, true);//先删除目录下的所有文件
                }
                Directory.CreateDirectory(dir);//再创建目录
                // The file name carries the exit time as yyyy-MM-dd HHmmss. It has no colons, so it is
                // a valid Windows file name.
                File.Move(copy, dir + "数据备份" + System.DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ".bak");
            }
            catch (Exception ex)
            {
                // Any exception from the copy, the folder operations or the move lands here.
                // e.Cancel stays false, so the window still closes.
                MessageBox.Show("数据备份失败：" + ex.Message);
            }
        }

        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the main window ends the whole application, including any modeless windows
            // still open.
            Application.Exit();
        }

        private void 操作员设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showForm(new Master(), false, "p3_5");
        }

        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opened modally from linkLabel_Regist, which Main_Load shows only in the "setup" type
            // before registration.
            FormRegistration frm = new FormRegistration();
            frm.ShowDialog();
        }

        private void 全局参数设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showForm(new SystemSetup(), false, "p3_1");
        }

        private void 采购入库统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // These statistics entries pass close = true, so an already open copy is closed and
            // replaced by a new one instead of being reused.
            this.showForm(new FormReportGoodsPur(0), true, "p7_5");
        }

        private void 销售出库统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showForm(new FormReportGoodsSell(0), true, "p7_7");
        }



        private void 销售退货统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showForm(new FormReportGoodsSell(1), true, "p7_8");
        }

        private void 采购退货统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.main.showForm(new FormReportGoodsPur(1), true, "p7_6");
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing for the open forms, so Main_FormClosing still
            // asks for confirmation and makes the backup. Answering No keeps the program running.
            Application.Exit();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            Logon frm = new Logon();
           
            // _exit is cleared for as long as the modal Logon dialog runs, so the closing handler
            // stays silent. It is set back to true afterwards, so a normal exit prompts again.
            _exit = false;
            frm._land = 1;
            // Only an OK result changes the operator. Any other result leaves the open pages as
            // they were.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // 换了操作员：关闭系统导航以外的页面，新操作员只能经 showForm 的权限检查再打开。
                // 先显示系统导航（无权限检查），关闭时再显示的便是它，不会替新操作员检查旧页面的权限。
                this.showformtext("系统导航");
                // Items[2] is the first close button whenever more than one item remains. Each
                // call removes a pair, so the count drops by two: 5 becomes 3, then 1, leaving
                // only the navigation button.
                while (alLuckToolStrip1.Items.Count > 1)
                {
                    toolStripButton_Close_Click(alLuckToolStrip1.Items[2], EventArgs.Empty);
                }
            }
            _exit = true;
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("IExplore.exe", "http://www.fenlenia.example");
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            // The toolbar shortcuts open the same pages, with the same permission codes, as the
            // matching menu items.
            this.showForm(new FormGoodsSell(), false, "p4_1");
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            this.showForm(new FormSpin_RK(), false, "p5_1");
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.showForm(new FormGoods(true), false, "p2_2");
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // The steps run in this order: minimize, mark as locked, leave the taskbar, then block
            // on the lock dialog. Restoring later goes through the tray icon handler, which checks
            // IsLock again.
            this.WindowState = FormWindowState.Minimized;
            // IsLock stays set until FormLock is unlocked with the password, so restoring from
            // the tray icon while locked asks for the lock again.
            Program.IsLock = true;
            this.ShowInTaskbar = false;
            new FormLock().ShowDialog();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // Opened modally; this window waits until it closes.
            new FormPassword().ShowDialog();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components releases the timer, tray icon and image list. The base class
            // releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel_Main and the strips are anchored to the window edges, so resizing or maximizing
        /// changes panel_Main's size, and SizeChanged then refits the page. The window starts
        /// maximized, and toolStripButton_Add's Click goes to the same tab handler as every later
        /// title button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel_Main = new System.Windows.Forms.Panel();
            this.label_Time = new System.Windows.Forms.Label();
            this.label_Master = new System.Windows.Forms.Label();
            this.alLuckToolStrip1 = new AlSkin.AlControl.AlLuckToolStrip();
            this.toolStripButton_Add = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkLabel_Regist = new System.Windows.Forms.LinkLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.基本资料ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.客户资料ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.供货商资料ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.往来单位ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.员工资料ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.商品资料ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.品牌资料ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.自定义属性ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品采购ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品采购ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.采购退货ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.商品销售ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.销售退货ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品销售ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品采购报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.采购退货报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.采购入库统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.采购退货统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.商品销售报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售退货报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售出库统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.销售退货统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系统管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.操作员设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全局参数设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.alButton1 = new AlSkin.AlControl.AlButton();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label_Mask = new System.Windows.Forms.Label();
            this.alLuckToolStrip2 = new AlSkin.AlControl.AlLuckToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.alLuckToolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.alLuckToolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel_Main
            // 
            this.panel_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Main.BackColor = System.Drawing.Color.LightGray;
            this.panel_Main.Location = new System.Drawing.Point(7, 139);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(676, 364);
            this.panel_Main.TabIndex = 1010;
            // 
            // label_Time
            // 
            this.label_Time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Time.AutoSize = true;
            this.label_Time.BackColor = System.Drawing.Color.Transparent;
            this.label_Time.Location = new System.Drawing.Point(485, 515);
            this.label_Time.Name = "label_Time";
            this.label_Time.Size = new System.Drawing.Size(41, 12);
            this.label_Time.TabIndex = 1013;
            this.label_Time.Text = "label1";
            // 
            // label_Master
            // 
            this.label_Master.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Master.AutoSize = true;
            this.label_Master.BackColor = System.Drawing.Color.Transparent;
            this.label_Master.Location = new System.Drawing.Point(12, 515);
            this.label_Master.Name = "label_Master";
            this.label_Master.Size = new System.Drawing.Size(77, 12);
            this.label_Master.TabIndex = 1012;
            this.label_Master.Text = "label_Master";
            // 
            // alLuckToolStrip1
            // 
            this.alLuckToolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alLuckToolStrip1.AutoSize = false;
            this.alLuckToolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.alLuckToolStrip1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(208)))), ((int)(((byte)(153)))));
            this.alLuckToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.alLuckToolStrip1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.alLuckToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.alLuckToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Add});
            this.alLuckToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.alLuckToolStrip1.Location = new System.Drawing.Point(7, 111);
            this.alLuckToolStrip1.Name = "alLuckToolStrip1";
            this.alLuckToolStrip1.OverColor = System.Drawing.Color.Transparent;
            this.alLuckToolStrip1.OverShadeColor = System.Drawing.Color.Transparent;
            this.alLuckToolStrip1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.alLuckToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.alLuckToolStrip1.ShowItemToolTips = false;
            this.alLuckToolStrip1.Size = new System.Drawing.Size(676, 28);
            this.alLuckToolStrip1.Stretch = true;
            this.alLuckToolStrip1.TabIndex = 1018;
            this.alLuckToolStrip1.Text = "alLuckToolStrip1";
            // 
            // toolStripButton_Add
            // 
            this.toolStripButton_Add.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton_Add.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Add.BackgroundImage")));
            this.toolStripButton_Add.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Add.Image")));
            this.toolStripButton_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Add.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.toolStripButton_Add.Name = "toolStripButton_Add";
            this.toolStripButton_Add.Size = new System.Drawing.Size(83, 21);
            this.toolStripButton_Add.Text = "系统导航";
            this.toolStripButton_Add.ToolTipText = "系统导航";
            this.toolStripButton_Add.Click += new System.EventHandler(this.toolStripButton_Add_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.linkLabel_Regist);
            this.panel1.Controls.Add(this.menuStrip1);
            this.panel1.Location = new System.Drawing.Point(7, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(676, 28);
            this.panel1.TabIndex = 1019;
            // 
            // linkLabel_Regist
            // 
            this.linkLabel_Regist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel_Regist.AutoSize = true;
            this.linkLabel_Regist.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_Regist.Location = new System.Drawing.Point(584, 5);
            this.linkLabel_Regist.Name = "linkLabel_Regist";
            this.linkLabel_Regist.Size = new System.Drawing.Size(65, 19);
            this.linkLabel_Regist.TabIndex = 1019;
            this.linkLabel_Regist.TabStop = true;
            this.linkLabel_Regist.Text = "软件注册";
            this.linkLabel_Regist.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.基本资料ToolStripMenuItem,
            this.商品采购ToolStripMenuItem,
            this.商品销售ToolStripMenuItem,
            this.系统管理ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(268, 24);
            this.menuStrip1.TabIndex = 1018;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // 基本资料ToolStripMenuItem
            // 
            this.基本资料ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.客户资料ToolStripMenuItem,
            this.供货商资料ToolStripMenuItem,
            this.往来单位ToolStripMenuItem,
            this.员工资料ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.商品资料ToolStripMenuItem,
            this.品牌资料ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.自定义属性ToolStripMenuItem});
            this.基本资料ToolStripMenuItem.Name = "基本资料ToolStripMenuItem";
            this.基本资料ToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.基本资料ToolStripMenuItem.Text = "基本资料";
            // 
            // 客户资料ToolStripMenuItem
            // 
            this.客户资料ToolStripMenuItem.Name = "客户资料ToolStripMenuItem";
            this.客户资料ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.客户资料ToolStripMenuItem.Text = "客户资料";
            this.客户资料ToolStripMenuItem.Click += new System.EventHandler(this.客户资料ToolStripMenuItem_Click);
            // 
            // 供货商资料ToolStripMenuItem
            // 
            this.供货商资料ToolStripMenuItem.Name = "供货商资料ToolStripMenuItem";
            this.供货商资料ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.供货商资料ToolStripMenuItem.Text = "供货商资料";
            this.供货商资料ToolStripMenuItem.Click += new System.EventHandler(this.供货商资料ToolStripMenuItem_Click);
            // 
            // 往来单位ToolStripMenuItem
            // 
            this.往来单位ToolStripMenuItem.Name = "往来单位ToolStripMenuItem";
            this.往来单位ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.往来单位ToolStripMenuItem.Text = "往来单位";
            this.往来单位ToolStripMenuItem.Click += new System.EventHandler(this.往来单位ToolStripMenuItem_Click);
            // 
            // 员工资料ToolStripMenuItem
            // 
            this.员工资料ToolStripMenuItem.Name = "员工资料ToolStripMenuItem";
            this.员工资料ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.员工资料ToolStripMenuItem.Text = "员工资料";
            this.员工资料ToolStripMenuItem.Click += new System.EventHandler(this.员工资料ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(127, 6);
            // 
            // 商品资料ToolStripMenuItem
            // 
            this.商品资料ToolStripMenuItem.Name = "商品资料ToolStripMenuItem";
            this.商品资料ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.商品资料ToolStripMenuItem.Text = "商品资料";
            this.商品资料ToolStripMenuItem.Click += new System.EventHandler(this.商品资料ToolStripMenuItem_Click);
            // 
            // 品牌资料ToolStripMenuItem
            // 
            this.品牌资料ToolStripMenuItem.Name = "品牌资料ToolStripMenuItem";
            this.品牌资料ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.品牌资料ToolStripMenuItem.Text = "品牌资料";
            this.品牌资料ToolStripMenuItem.Click += new System.EventHandler(this.品牌资料ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(127, 6);
            // 
            // 自定义属性ToolStripMenuItem
            // 
            this.自定义属性ToolStripMenuItem.Name = "自定义属性ToolStripMenuItem";
            this.自定义属性ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.自定义属性ToolStripMenuItem.Text = "自定义属性";
            this.自定义属性ToolStripMenuItem.Click += new System.EventHandler(this.自定义属性ToolStripMenuItem_Click);
            // 
            // 商品采购ToolStripMenuItem
            // 
            this.商品采购ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.商品采购ToolStripMenuItem1,
            this.采购退货ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.商品销售ToolStripMenuItem1,
            this.销售退货ToolStripMenuItem});
            this.商品采购ToolStripMenuItem.Name = "商品采购ToolStripMenuItem";
            this.商品采购ToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.商品采购ToolStripMenuItem.Text = "业务管理";
            // 
            // 商品采购ToolStripMenuItem1
            // 
            this.商品采购ToolStripMenuItem1.Name = "商品采购ToolStripMenuItem1";
            this.商品采购ToolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.商品采购ToolStripMenuItem1.Text = "商品采购";
            this.商品采购ToolStripMenuItem1.Click += new System.EventHandler(this.商品采购ToolStripMenuItem1_Click);
            // 
            // 采购退货ToolStripMenuItem
            // 
            this.采购退货ToolStripMenuItem.Name = "采购退货ToolStripMenuItem";
            this.采购退货ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.采购退货ToolStripMenuItem.Text = "采购退货";
            this.采购退货ToolStripMenuItem.Click += new System.EventHandler(this.采购退货ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(115, 6);
            // 
            // 商品销售ToolStripMenuItem1
            // 
            this.商品销售ToolStripMenuItem1.Name = "商品销售ToolStripMenuItem1";
            this.商品销售ToolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.商品销售ToolStripMenuItem1.Text = "商品销售";
            this.商品销售ToolStripMenuItem1.Click += new System.EventHandler(this.商品销售ToolStripMenuItem1_Click);
            // 
            // 销售退货ToolStripMenuItem
            // 
            this.销售退货ToolStripMenuItem.Name = "销售退货ToolStripMenuItem";
            this.销售退货ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.销售退货ToolStripMenuItem.Text = "销售退货";
            this.销售退货ToolStripMenuItem.Click += new System.EventHandler(this.销售退货ToolStripMenuItem_Click);
            // 
            // 商品销售ToolStripMenuItem
            // 
            this.商品销售ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.商品采购报表ToolStripMenuItem,
            this.采购退货报表ToolStripMenuItem,
            this.采购入库统计ToolStripMenuItem,
            this.采购退货统计ToolStripMenuItem,
            this.toolStripMenuItem4,
            this.商品销售报表ToolStripMenuItem,
            this.销售退货报表ToolStripMenuItem,
            this.销售出库统计ToolStripMenuItem,
            this.销售退货统计ToolStripMenuItem});
            this.商品销售ToolStripMenuItem.Name = "商品销售ToolStripMenuItem";
            this.商品销售ToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.商品销售ToolStripMenuItem.Text = "报表查看";
            // 
            // 商品采购报表ToolStripMenuItem
            // 
            this.商品采购报表ToolStripMenuItem.Name = "商品采购报表ToolStripMenuItem";
            this.商品采购报表ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.商品采购报表ToolStripMenuItem.Text = "商品采购报表";
            this.商品采购报表ToolStripMenuItem.Click += new System.EventHandler(this.商品采购报表ToolStripMenuItem_Click);
            // 
            // 采购退货报表ToolStripMenuItem
            // 
            this.采购退货报表ToolStripMenuItem.Name = "采购退货报表ToolStripMenuItem";
            this.采购退货报表ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.采购退货报表ToolStripMenuItem.Text = "采购退货报表";
            this.采购退货报表ToolStripMenuItem.Click += new System.EventHandler(this.采购退货报表ToolStripMenuItem_Click);
            // 
            // 采购入库统计ToolStripMenuItem
            // 
            this.采购入库统计ToolStripMenuItem.Name = "采购入库统计ToolStripMenuItem";
            this.采购入库统计ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.采购入库统计ToolStripMenuItem.Text = "采购入库统计";
            this.采购入库统计ToolStripMenuItem.Click += new System.EventHandler(this.采购入库统计ToolStripMenuItem_Click);
            // 
            // 采购退货统计ToolStripMenuItem
            // 
            this.采购退货统计ToolStripMenuItem.Name = "采购退货统计ToolStripMenuItem";
            this.采购退货统计ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.采购退货统计ToolStripMenuItem.Text = "采购退货统计";
            this.采购退货统计ToolStripMenuItem.Click += new System.EventHandler(this.采购退货统计ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(139, 6);
            // 
            // 商品销售报表ToolStripMenuItem
            // 
            this.商品销售报表ToolStripMenuItem.Name = "商品销售报表ToolStripMenuItem";
            this.商品销售报表ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.商品销售报表ToolStripMenuItem.Text = "商品销售报表";
            this.商品销售报表ToolStripMenuItem.Click += new System.EventHandler(this.商品销售报表ToolStripMenuItem_Click);
            // 
            // 销售退货报表ToolStripMenuItem
            // 
            this.销售退货报表ToolStripMenuItem.Name = "销售退货报表ToolStripMenuItem";
            this.销售退货报表ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.销售退货报表ToolStripMenuItem.Text = "销售退货报表";
            this.销售退货报表ToolStripMenuItem.Click += new System.EventHandler(this.销售退货报表ToolStripMenuItem_Click);
            // 
            // 销售出库统计ToolStripMenuItem
            // 
            this.销售出库统计ToolStripMenuItem.Name = "销售出库统计ToolStripMenuItem";
            this.销售出库统计ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.销售出库统计ToolStripMenuItem.Text = "销售出库统计";
            this.销售出库统计ToolStripMenuItem.Click += new System.EventHandler(this.销售出库统计ToolStripMenuItem_Click);
            // 
            // 销售退货统计ToolStripMenuItem
            // 
            this.销售退货统计ToolStripMenuItem.Name = "销售退货统计ToolStripMenuItem";
            this.销售退货统计ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.销售退货统计ToolStripMenuItem.Text = "销售退货统计";
            this.销售退货统计ToolStripMenuItem.Click += new System.EventHandler(this.销售退货统计ToolStripMenuItem_Click);
            // 
            // 系统管理ToolStripMenuItem
            // 
            this.系统管理ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.操作员设置ToolStripMenuItem,
            this.全局参数设置ToolStripMenuItem});
            this.系统管理ToolStripMenuItem.Name = "系统管理ToolStripMenuItem";
            this.系统管理ToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.系统管理ToolStripMenuItem.Text = "系统管理";
            // 
            // 操作员设置ToolStripMenuItem
            // 
            this.操作员设置ToolStripMenuItem.Name = "操作员设置ToolStripMenuItem";
            this.操作员设置ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.操作员设置ToolStripMenuItem.Text = "操作员设置";
            this.操作员设置ToolStripMenuItem.Click += new System.EventHandler(this.操作员设置ToolStripMenuItem_Click);
            // 
            // 全局参数设置ToolStripMenuItem
            // 
            this.全局参数设置ToolStripMenuItem.Name = "全局参数设置ToolStripMenuItem";
            this.全局参数设置ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.全局参数设置ToolStripMenuItem.Text = "系统参数设置";
            this.全局参数设置ToolStripMenuItem.Click += new System.EventHandler(this.全局参数设置ToolStripMenuItem_Click);
            // 
            // linkLabel2
            // 
            this.linkLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel2.Location = new System.Drawing.Point(320, 517);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(53, 12);
            this.linkLabel2.TabIndex = 1022;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "在线升级";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel1.Location = new System.Drawing.Point(258, 517);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(53, 12);
            this.linkLabel1.TabIndex = 1023;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "访问官网";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // alButton1
            // 
            this.alButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.alButton1.BackColor = System.Drawing.Color.Transparent;
            this.alButton1.BaseColor = System.Drawing.Color.Transparent;
            this.alButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.alButton1.Image = ((System.Drawing.Image)(resources.GetObject("alButton1.Image")));
            this.alButton1.Location = new System.Drawing.Point(183, 509);
            this.alButton1.Name = "alButton1";
            this.alButton1.Size = new System.Drawing.Size(69, 25);
            this.alButton1.TabIndex = 1021;
            this.alButton1.Text = "客  服";
            this.alButton1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.alButton1.UseVisualStyleBackColor = false;
            this.alButton1.Click += new System.EventHandler(this.alButton1_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipTitle = "晨光进销存";
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "晨光进销存";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(7, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(676, 1);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "半透明.png");
            this.imageList1.Images.SetKeyName(1, "icon_share_buddy.png");
            // 
            // label_Mask
            // 
            this.label_Mask.BackColor = System.Drawing.Color.Black;
            this.label_Mask.Location = new System.Drawing.Point(6, 124);
            this.label_Mask.Name = "label_Mask";
            this.label_Mask.Size = new System.Drawing.Size(680, 1);
            this.label_Mask.TabIndex = 1024;
            // 
            // alLuckToolStrip2
            // 
            this.alLuckToolStrip2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alLuckToolStrip2.AutoSize = false;
            this.alLuckToolStrip2.BackColor = System.Drawing.Color.Transparent;
            this.alLuckToolStrip2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("alLuckToolStrip2.BackgroundImage")));
            this.alLuckToolStrip2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.alLuckToolStrip2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(208)))), ((int)(((byte)(153)))));
            this.alLuckToolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.alLuckToolStrip2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.alLuckToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.alLuckToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton8,
            this.toolStripButton7,
            this.toolStripSeparator1,
            this.toolStripButton6,
            this.toolStripButton5,
            this.toolStripButton4,
            this.toolStripButton3,
            this.toolStripButton2});
            this.alLuckToolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.alLuckToolStrip2.Location = new System.Drawing.Point(7, 62);
            this.alLuckToolStrip2.Name = "alLuckToolStrip2";
            this.alLuckToolStrip2.OverColor = System.Drawing.Color.Transparent;
            this.alLuckToolStrip2.OverShadeColor = System.Drawing.Color.Transparent;
            this.alLuckToolStrip2.Padding = new System.Windows.Forms.Padding(0);
            this.alLuckToolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.alLuckToolStrip2.ShowItemToolTips = false;
            this.alLuckToolStrip2.Size = new System.Drawing.Size(676, 48);
            this.alLuckToolStrip2.Stretch = true;
            this.alLuckToolStrip2.TabIndex = 1025;
            this.alLuckToolStrip2.Text = "alLuckToolStrip2";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.BackgroundImage")));
            this.toolStripButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripButton1.Size = new System.Drawing.Size(57, 45);
            this.toolStripButton1.Text = "商品资料";
            this.toolStripButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.BackgroundImage")));
            this.toolStripButton8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(57, 45);
            this.toolStripButton8.Text = "商品采购";
            this.toolStripButton8.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.BackgroundImage")));
            this.toolStripButton7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(57, 45);
            this.toolStripButton7.Text = "商品销售";
            this.toolStripButton7.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 48);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.BackgroundImage")));
            this.toolStripButton6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(57, 45);
            this.toolStripButton6.Text = "访问官网";
            this.toolStripButton6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton6.ToolTipText = "系统导航";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.BackgroundImage")));
            this.toolStripButton5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(57, 45);
            this.toolStripButton5.Text = "锁定系统";
            this.toolStripButton5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton5.ToolTipText = "系统导航";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.BackgroundImage")));
            this.toolStripButton4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(57, 45);
            this.toolStripButton4.Text = "修改密码";
            this.toolStripButton4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton4.ToolTipText = "系统导航";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.BackgroundImage")));
            this.toolStripButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(57, 45);
            this.toolStripButton3.Text = "重新登录";
            this.toolStripButton3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton3.ToolTipText = "系统导航";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.BackgroundImage")));
            this.toolStripButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(57, 45);
            this.toolStripButton2.Text = "退出系统";
            this.toolStripButton2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton2.ToolTipText = "系统导航";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.CornflowerBlue;
            this.ClientSize = new System.Drawing.Size(692, 542);
            this.Controls.Add(this.alLuckToolStrip2);
            this.Controls.Add(this.label_Mask);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel_Main);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.alLuckToolStrip1);
            this.Controls.Add(this.label_Time);
            this.Controls.Add(this.label_Master);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.alButton1);
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "晨光进销存管理系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.Load += new System.EventHandler(this.Main_Load);
            this.SizeChanged += new System.EventHandler(this.Main_SizeChanged);
            this.Controls.SetChildIndex(this.alButton1, 0);
            this.Controls.SetChildIndex(this.linkLabel1, 0);
            this.Controls.SetChildIndex(this.linkLabel2, 0);
            this.Controls.SetChildIndex(this.label_Master, 0);
            this.Controls.SetChildIndex(this.label_Time, 0);
            this.Controls.SetChildIndex(this.alLuckToolStrip1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel_Main, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label_Mask, 0);
            this.Controls.SetChildIndex(this.alLuckToolStrip2, 0);
            this.alLuckToolStrip1.ResumeLayout(false);
            this.alLuckToolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.alLuckToolStrip2.ResumeLayout(false);
            this.alLuckToolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
