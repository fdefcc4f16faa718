/*
 * Holds one selected member record and keeps the text box showing its name. A record arrives from
 * the list dialog, whose celldbclick callback calls Member_Choice, or from a typed name looked up
 * when the box loses focus. The Member property reads or replaces the record and rewrites the box
 * on both get and set.
 */
using System.Windows.Forms;
using ConsoleApplication1.control;

namespace ConsoleApplication1.control
{
    public partial class Base_Member : UserControl
    {
        private SqlDAL.MemberInfo _member;

        public Base_Member()
        {
            InitializeComponent();
        }

        private void button_Member_Click(object sender, System.EventArgs e)
        {
            FormListMember member = new FormListMember();
            // Subscribing before the modal ShowDialog lets a choice made in the dialog reach
            // Member_Choice.
            member.celldbclick += new control.ComboboxHandler(Member_Choice);
            member.ShowDialog();
            member.Dispose();
        }

        public void Member_Choice(string name,long id)
        {
            _member = new SqlDAL.MemberInfo();
            _member.Name = name;
            _member.id = id;
            textBox_Member.Text = name;
        }

        private void textBox_Member_Leave(object sender, System.EventArgs e)
        {
            // Clearing the box clears the selection.
            if (textBox_Member.Text == "")
            {
                _member = null;
                return;
            }
            SqlDAL.MemberInfo member = new SqlDAL.Member().GetMemberItem(textBox_Member.Text);
            // A null lookup restores the previous name, or empty, so an unmatched name is not
            // kept.
            if (member != null)
                _member = member;
            else
                textBox_Member.Text = _member != null ? _member.Name : "";

        }

        public SqlDAL.MemberInfo Member
        {
            get
            {
                // Reading overwrites any typed text with the held record's name.
                if(_member!=null)
                textBox_Member.Text = _member.Name;
                else
                {
                    textBox_Member.Text = "";
                }
                return _member;
            }
            set
            {
                _member = value;
                if(_member!=null)
                textBox_Member.Text = _member.Name;
                else
                {
                    textBox_Member.Text = "";
                }
            }
        }
    }
}
