/*
 * Backs up and restores the data by copying a single file. Backup copies the fixed data file to a
 * path chosen in the save dialog and logs it. Restore, after a Yes confirmation, copies a chosen
 * file over the data file, replacing all current data. It then reloads SystemArguments so the
 * running program uses the restored parameters.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SqlDAL;

namespace ConsoleApplication1
{
    /// <summary>
    /// 数据管理：备份和恢复数据库
    /// </summary>
    public class SystemData : BaseNormalForm
    {
        /// <summary>
        /// A relative path, so it resolves against the process's current directory.
        /// </summary>
        private const string DataFile = "./D/default.luck";
        private System.ComponentModel.IContainer components = null;
        private AlSkin.AlControl.AlGroupBox groupBox1;
        private Label label1;
        private AlSkin.AlControl.AlButton button_Backup;
        private AlSkin.AlControl.AlGroupBox groupBox2;
        private Label label2;
        private AlSkin.AlControl.AlButton button_Restore;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;

        public SystemData()
        {
            InitializeComponent();
        }

        private void SystemData_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
        }

        private void button_Backup_Click(object sender, EventArgs e)
        {
            // The default name carries the current time to the second, so successive backups get
            // distinct names.
            saveFileDialog1.FileName = "数据备份" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ".bak";
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // With overwrite true, an existing file at the chosen path is replaced.
            File.Copy(DataFile, saveFileDialog1.FileName, true);
            new SummaryLog().Add(new SummaryLogInfo("数据备份：" + saveFileDialog1.FileName, DateTime.Now, Program.CurrMaster, 0));
            MessageBox.Show("数据备份成功！");
        }

        private void button_Restore_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (MessageBox.Show("恢复数据将覆盖当前所有数据，确定要恢复吗？", "", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            File.Copy(openFileDialog1.FileName, DataFile, true);
            // The reload is needed because SystemArguments still holds the values read before the
            // copy.
            SystemArguments.Load();
            MessageBox.Show("数据恢复成功！");
        }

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
            this.groupBox1 = new AlSkin.AlControl.AlGroupBox();
            this.label1 = new Label();
            this.button_Backup = new AlSkin.AlControl.AlButton();
            this.groupBox2 = new AlSkin.AlControl.AlGroupBox();
            this.label2 = new Label();
            this.button_Restore = new AlSkin.AlControl.AlButton();
            this.saveFileDialog1 = new SaveFileDialog();
            this.openFileDialog1 = new OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top;
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.BorderColor = Color.FromArgb(190, 208, 153);
            this.groupBox1.BorderStyle = AlSkin.AlControl.GroupBoxBorderStyle.Rectangle;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.button_Backup);
            this.groupBox1.Location = new Point(160, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(400, 120);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数据备份";
            // 
            // label1
            // 
            this.label1.Location = new Point(20, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(360, 40);
            this.label1.Text = "将当前数据库备份到指定的文件中，建议定期备份并保存到其它磁盘。";
            // 
            // button_Backup
            // 
            this.button_Backup.BackColor = Color.Transparent;
            this.button_Backup.BaseColor = Color.Silver;
            this.button_Backup.Cursor = Cursors.Hand;
            this.button_Backup.Location = new Point(160, 75);
            this.button_Backup.Name = "button_Backup";
            this.button_Backup.Size = new Size(80, 28);
            this.button_Backup.TabIndex = 0;
            this.button_Backup.Text = "备份数据";
            this.button_Backup.UseVisualStyleBackColor = false;
            this.button_Backup.Click += new EventHandler(this.button_Backup_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top;
            this.groupBox2.BackColor = Color.Transparent;
            this.groupBox2.BorderColor = Color.FromArgb(190, 208, 153);
            this.groupBox2.BorderStyle = AlSkin.AlControl.GroupBoxBorderStyle.Rectangle;
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.button_Restore);
            this.groupBox2.Location = new Point(160, 170);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(400, 120);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "数据恢复";
            // 
            // label2
            // 
            this.label2.Location = new Point(20, 25);
            this.label2.Name = "label2";
            this.label2.Size = new Size(360, 40);
            this.label2.Text = "从备份文件恢复数据，当前数据将被覆盖。";
            // 
            // button_Restore
            // 
            this.button_Restore.BackColor = Color.Transparent;
            this.button_Restore.BaseColor = Color.Silver;
            this.button_Restore.Cursor = Cursors.Hand;
            this.button_Restore.Location = new Point(160, 75);
            this.button_Restore.Name = "button_Restore";
            this.button_Restore.Size = new Size(80, 28);
            this.button_Restore.TabIndex = 0;
            this.button_Restore.Text = "恢复数据";
            this.button_Restore.UseVisualStyleBackColor = false;
            this.button_Restore.Click += new EventHandler(this.button_Restore_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "备份文件(*.bak)|*.bak";
            this.saveFileDialog1.Title = "数据备份";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "备份文件(*.bak)|*.bak|所有文件(*.*)|*.*";
            this.openFileDialog1.Title = "数据恢复";
            // 
            // SystemData
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(717, 400);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "SystemData";
            this.ShowInTaskbar = false;
            this.Text = "数据管理";
            this.Load += new EventHandler(this.SystemData_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
