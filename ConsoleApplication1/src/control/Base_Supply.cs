/*
 * A picker control for one supplier record, built the same way as the staff picker. A text box, an
 * underline label and a button open a supplier list dialog, and a double-clicked row arrives
 * through Supply_Choice. Typed text is resolved by a supplier name lookup when the box loses
 * focus. All paths keep the result in _supply, and the Supply property returns or replaces it
 * while rewriting the box to match.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ConsoleApplication1.control;

namespace ConsoleApplication1.control
{
    public class Base_Supply : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox_Supply;
        private System.Windows.Forms.Button button_Supply;
        public System.Windows.Forms.Label label8;

        /// <summary>
        /// Null means no supplier is chosen, and reading Supply then also blanks the box.
        /// </summary>
        private SqlDAL.SupplyInfo _supply;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls added first sit on top, so the borderless text box covers the underscore label
        /// that serves as its underline.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Base_Supply));
            this.textBox_Supply = new System.Windows.Forms.TextBox();
            this.button_Supply = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox_Supply
            // 
            this.textBox_Supply.BackColor = System.Drawing.Color.White;
            this.textBox_Supply.BorderStyle = BorderStyle.None;
            this.textBox_Supply.Location = new System.Drawing.Point(0,1);
            this.textBox_Supply.Name = "textBox_Supply";
            this.textBox_Supply.Size = new System.Drawing.Size(100, 14);
            this.textBox_Supply.TabIndex = 1025;
            this.textBox_Supply.Leave += new System.EventHandler(this.textBox_Supply_Leave);
            // 
            // button_Supply
            // 
            this.button_Supply.BackColor = System.Drawing.Color.Transparent;
            this.button_Supply.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("button_Supply.BackgroundImage")));
            this.button_Supply.BackgroundImageLayout = ImageLayout.Zoom;
            this.button_Supply.FlatAppearance.BorderColor = Color.White;
            this.button_Supply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Supply.Location = new System.Drawing.Point(100, -1);
            this.button_Supply.Name = "button_Supply";
            this.button_Supply.Size = new System.Drawing.Size(23, 20);
            this.button_Supply.TabIndex = 1024;
            this.button_Supply.UseVisualStyleBackColor = false;
            this.button_Supply.Click += new System.EventHandler(this.button_Supply_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.Location = new System.Drawing.Point(-3, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 12);
            this.label8.TabIndex = 1023;
            this.label8.Text = "_________________";
            // 
            // Base_Supply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.textBox_Supply);
            this.Controls.Add(this.button_Supply);
            this.Controls.Add(this.label8);
            this.Name = "Base_Supply";
            this.Size = new System.Drawing.Size(127, 25);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public Base_Supply()
        {
            InitializeComponent();
        }

        private void button_Supply_Click(object sender, System.EventArgs e)
        {
            FormListSupply list = new FormListSupply();
            // Subscribed before ShowDialog, which blocks until the supplier list closes.
            list.celldbclick += new control.ComboboxHandler(Supply_Choice);
            list.ShowDialog();
            // The modal dialog is not disposed by closing it, so it is released once the choice
            // has been handled.
            list.Dispose();
        }

        public void Supply_Choice(string name,long id)
        {
            _supply = new SqlDAL.SupplyInfo();
            _supply.Name = name;
            // This goes through the Supply getter, which returns the _supply just created and
            // writes its name into the box. The id therefore lands on that new record, which
            // otherwise holds only the name.
            Supply.id = id;
            textBox_Supply.Text = name;
        }

        private void textBox_Supply_Leave(object sender, System.EventArgs e)
        {
            // Only exactly empty text clears the selection; whitespace-only text still goes to the
            // supplier lookup.
            if (textBox_Supply.Text == "")
            {
                _supply = null;
                return;
            }
            SqlDAL.SupplyInfo supply = new SqlDAL.Supply().GetSupplyItem(textBox_Supply.Text);
            // An unknown supplier name reverts the box to the previous selection's name, or blank.
            if (supply != null)
                _supply = supply;
            else
                textBox_Supply.Text = _supply != null ? _supply.Name : "";

        }

        public SqlDAL.SupplyInfo Supply
        {
            get
            {
                // Reading overwrites unconfirmed typing with the stored supplier name.
                if (_supply != null)
                    textBox_Supply.Text = _supply.Name;
                else
                {
                    textBox_Supply.Text = "";
                }
                return _supply;
            }
            set
            {
                // Setting bypasses the name lookup: the value is kept as given and only its Name
                // is shown.
                _supply = value;
                if (_supply != null)
                    textBox_Supply.Text = _supply.Name;
                else
                {
                    textBox_Supply.Text = "";
                }
            }
        }
    }
}
