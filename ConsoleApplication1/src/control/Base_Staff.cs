/*
 * A small picker control that holds one staff record. It shows a borderless text box over an
 * underscore label, with a button beside it that opens a staff list dialog. A choice from the list
 * arrives through Staff_Choice, and typed text is checked against the staff lookup when the box
 * loses focus. Both paths store the record in _staff, which the Staff property reads and writes
 * while keeping the box's text in step with it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ConsoleApplication1.control;

namespace ConsoleApplication1.control
{
    public class Base_Staff:UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox_Staff;
        private System.Windows.Forms.Button button_Staff;
        public System.Windows.Forms.Label label8;

        /// <summary>
        /// The current selection, or null when none. It is set by a list choice, a matched lookup
        /// on Leave or the Staff setter, and cleared by leaving the box empty.
        /// </summary>
        private SqlDAL.StaffInfo _staff;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box is added first, so it sits above the underscore label, which shows below
        /// its text as an underline; the button starts at x=100, where the 100-wide box ends.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Base_Staff));
            textBox_Staff = new TextBox();
            button_Staff = new Button();
            label8 = new Label();
            SuspendLayout();
            // 
            // textBox_Staff
            // 
            textBox_Staff.BackColor = Color.White;
            textBox_Staff.BorderStyle = BorderStyle.None;
            textBox_Staff.Location = new Point(0, 2);
            textBox_Staff.Name = "textBox_Staff";
            textBox_Staff.Size = new Size(100, 14);
            textBox_Staff.TabIndex = 1025;
            textBox_Staff.Leave += new System.EventHandler(textBox_Staff_Leave);
            // 
            // button_Staff
            // 
            button_Staff.BackColor = Color.Transparent;
            button_Staff.BackgroundImage = (Image) resources.GetObject("button_Staff.BackgroundImage");
            button_Staff.BackgroundImageLayout = ImageLayout.Zoom;
            button_Staff.FlatAppearance.BorderColor = Color.White;
            button_Staff.FlatStyle = FlatStyle.Flat;
            button_Staff.Location = new Point(100, 0);
            button_Staff.Name = "button_Staff";
            button_Staff.Size = new Size(23, 20);
            button_Staff.TabIndex = 1024;
            button_Staff.UseVisualStyleBackColor = false;
            button_Staff.Click += new System.EventHandler(button_Staff_Click);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = Color.Transparent;
            label8.Location = new Point(-3, 5);
            label8.Name = "label8";
            label8.Size = new Size(107, 12);
            label8.TabIndex = 1023;
            label8.Text = "_________________";
            // 
            // Base_Staff
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(textBox_Staff);
            Controls.Add(button_Staff);
            Controls.Add(label8);
            Name = "Base_Staff";
            Size = new Size(127, 28);
            ResumeLayout(false);
            PerformLayout();
        }

        public Base_Staff()
        {
            InitializeComponent();
        }

        private void button_Staff_Click(object sender, System.EventArgs e)
        {
            // The handler is attached before ShowDialog because that call blocks until the staff
            // list closes, and the choice arrives through Staff_Choice while the list is open.
            FormListStaff staff = new FormListStaff();
            staff.cellclick += new control.ComboboxHandler(Staff_Choice);
            staff.ShowDialog();
            // ShowDialog does not dispose the form when it closes, so it is released here.
            staff.Dispose();
        }

        public void Staff_Choice(string name,long id)
        {
            // Only the name and id from the list row are filled in; other fields keep their
            // defaults.
            _staff = new SqlDAL.StaffInfo();
            _staff.Name = name;
            _staff.ID = id;
            textBox_Staff.Text = name;
        }

        private void textBox_Staff_Leave(object sender, System.EventArgs e)
        {
            // Clearing the box and leaving it drops the selection, so Staff then returns null.
            if (textBox_Staff.Text == "")
            {
                _staff = null;
                return;
            }
            // A name with no match restores the last confirmed name, or blank if none, so the box
            // does not keep text that has no record.
            SqlDAL.StaffInfo staff = new SqlDAL.Staff().GetStaffItem(textBox_Staff.Text);
            if (staff != null)
                _staff = staff;
            else
                textBox_Staff.Text = _staff != null ? _staff.Name : "";

        }

        public SqlDAL.StaffInfo Staff
        {
            get
            {
                // Reading resets the box from _staff, discarding typing that Leave has not yet
                // checked.
                if(_staff!=null)
                textBox_Staff.Text = _staff.Name;
                else
                {
                    textBox_Staff.Text = "";
                }
                return _staff;
            }
            set
            {
                // Assigning stores the record as given, with no lookup, and shows its Name, or
                // blank for null.
                _staff = value;
                if (_staff != null)
                    textBox_Staff.Text = _staff.Name;
                else
                {
                    textBox_Staff.Text = "";
                }
            }
        }
    }
}
