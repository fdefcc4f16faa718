/*
 * A DataGridView subclass that applies fixed styles and wires five event handlers in
 * InitializeComponent. RowPostPaint draws 1-based row numbers in the row header when it is
 * visible. Editing works as a chain: a click on an editable column starts the edit, and
 * CellBeginEdit saves the old value and blanks text cells. EditingControlShowing then attaches a
 * key filter chosen from ColumnInputFilters. CellEndEdit puts the old value back when nothing was
 * entered and prefixes ￥ on decimal columns. _oldValue is the state shared between begin and end
 * edit.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SqlDAL;
using System.Collections;

namespace ConsoleApplication1
{
    /// <summary>
    /// Grid with fixed styling that numbers its rows in the row header and restricts typing in the
    /// columns listed in ColumnInputFilters.
    /// </summary>
    public class myDataGrid : DataGridView
    {
        #region 变量
        /// <summary>
        /// Keys are column names. A value whose text is "0" selects the two-decimal filter and ￥
        /// prefix; any other value selects the integer filter. Keys naming no existing column are
        /// skipped.
        /// </summary>
        public Hashtable ColumnInputFilters = new Hashtable();
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Written in CellBeginEdit and read in CellEndEdit.
        /// </summary>
        private object _oldValue;
        #endregion

        public myDataGrid()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The value the cell held when the latest edit began.
        /// </summary>
        public object OldCellValue
        {
            get { return _oldValue; }
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // myDataGrid
            // 
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.AliceBlue;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            BackgroundColor = Color.White;
            BorderStyle = BorderStyle.None;
            ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.CornflowerBlue;
            dataGridViewCellStyle2.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            ColumnHeadersHeight = 25;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.LightBlue;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            DefaultCellStyle = dataGridViewCellStyle3;
            EnableHeadersVisualStyles = false;
            MultiSelect = false;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(0, 0, 192);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            RowTemplate.Height = 23;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            CellBeginEdit += new DataGridViewCellCancelEventHandler(this.myDataGrid_CellBeginEdit);
            CellClick += new DataGridViewCellEventHandler(this.myDataGrid_CellClick);
            CellEndEdit += new DataGridViewCellEventHandler(this.myDataGrid_CellEndEdit);
            EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.myDataGrid_EditingControlShowing);
            RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.myDataGrid_RowPostPaint);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// 序号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myDataGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Grids with hidden row headers, such as the reminder form's, get no numbers.
            if (RowHeadersVisible == false)
            {
                return;
            }
            try
            {
                SolidBrush brush = new SolidBrush(RowHeadersDefaultCellStyle.ForeColor);
                // RowIndex is 0-based, so the first row shows "1", drawn 15 px right of and 5 px
                // below the row's top-left. It falls back to DefaultCellStyle.Font when the
                // inherited font is null.
                e.Graphics.DrawString((e.RowIndex + 1).ToString(), e.InheritedRowStyle.Font ?? DefaultCellStyle.Font, brush, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + 5);
                brush.Dispose();
            }
            catch (Exception EE)
            {
                MessageBox.Show("添加行号时发生错误，错误信息：" + EE.Message, "操作失败");
            }
        }
        private void myDataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report index -1 and are ignored.
            if ((e.ColumnIndex < 0) | (e.RowIndex < 0) | this.CurrentCell == null) return;
            if (!this.Columns[e.ColumnIndex].ReadOnly)//是只读，都不用编辑了
            {
                // Passing true selects the cell's text when editing starts.
                this.BeginEdit(true);
            }
        }
        private void myDataGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridViewCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            // The old value is saved first so that CellEndEdit puts back this cell's own value if
            // nothing is typed. Only text box cells are blanked; other cell types keep their value.
            _oldValue = cell.Value;
            if (Columns[e.ColumnIndex].CellType != typeof(DataGridViewTextBoxCell)) return;
            cell.Value = "";

        }
        private void myDataGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridView dataGridView = (DataGridView)sender;
                DataGridViewTextBoxEditingControl tb = (DataGridViewTextBoxEditingControl)e.Control;
                // The editing control is reused across cells, so both filters are removed first;
                // this stops a filter from an earlier column staying on or being added twice.
                // Removing a handler that is not attached has no effect.
                tb.KeyPress -= new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
                tb.KeyPress -= new KeyPressEventHandler(dataGridViewTextBox_KeyPressint);
                foreach (DictionaryEntry entity in ColumnInputFilters)
                {
                    if (Columns[entity.Key.ToString()] != null)
                    {
                        if (dataGridView.CurrentCell.OwningColumn.Name == Columns[entity.Key.ToString()].Name)
                        {
                            if (entity.Value.ToString() == "0")
                            {
                                tb.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPress);
                            }
                            else
                            {
                                tb.KeyPress += new KeyPressEventHandler(dataGridViewTextBox_KeyPressint);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 数字、小数(不带负数)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            DataGridViewTextBoxEditingControl tb = sender as DataGridViewTextBoxEditingControl;
            // Since && binds tighter than ||, this accepts a digit, backspace, or a dot when the
            // text is non-empty and has no dot yet. For example, '.' is refused on "" but accepted
            // on "3".
            if ((e.KeyChar >= '0' & e.KeyChar <= '9') | e.KeyChar == (char)Keys.Back || e.KeyChar == '.' && tb.Text.LastIndexOf('.') == -1 && tb.Text.Length != 0)
            {
                // Once two digits follow the dot, further keys are refused, except backspace.
                // Example: with "3.14", the dot is at 1, length 4 > 3, so no more input.
                if (e.KeyChar != (char)Keys.Back && tb.Text.Length > tb.Text.LastIndexOf('.') + 2 && tb.Text.LastIndexOf('.') != -1)
                {
                    e.Handled = true;
                    return;
                }
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 数字且不为0开头
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewTextBox_KeyPressint(object sender, KeyPressEventArgs e)
        {
            DataGridViewTextBoxEditingControl tb = sender as DataGridViewTextBoxEditingControl;
            if ((e.KeyChar >= '0' & e.KeyChar <= '9') | e.KeyChar == (char)Keys.Back)
            {
                // Only a leading zero is refused: '0' on "" is blocked, but on "1" it is accepted.
                if (e.KeyChar == '0' && tb.Text.Length == 0)
                {
                    e.Handled = true;
                    return;
                }
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void myDataGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            foreach (DictionaryEntry entity in ColumnInputFilters)
            {
                if (Columns[entity.Key.ToString()] != null)
                {
                    // Compares cell references, so only the entry for the current cell's column is
                    // applied.
                    if (CurrentCell == CurrentRow.Cells[entity.Key.ToString()])
                    {
                        if (CurrentCell.Value == null || CurrentCell.Value.ToString() == "")
                        {
                            // An empty entry restores the saved value, e.g. clearing "￥5" and
                            // typing nothing gives "￥5" back. The break skips the ￥ prefix, so the
                            // restored value is not prefixed twice.
                            CurrentCell.Value = _oldValue;
                            break;
                        }
                        if (entity.Value.ToString() == "0")
                        {
                            // Typed "12.5" becomes "￥12.5".
                            CurrentCell.Value = "￥" + CurrentCell.Value;
                        }
                        break;
                    }
                }
            }
            // Applies the same restore to columns not listed in ColumnInputFilters.
            if (CurrentCell.Value == null || CurrentCell.Value.ToString() == "")
            {
                CurrentCell.Value = _oldValue;
            }
        }

    }
}
