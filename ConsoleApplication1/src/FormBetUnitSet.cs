/*
 * Lets the user add a new record or edit an existing one, covering the fixed fields plus extra
 * fields defined in the database. On load, LoadCustomField builds one input control per Type=3
 * definition inside alGroupBox1, naming each control after the definition's Field value. In edit
 * mode, the fixed text boxes and these controls are then filled from the stored row. Saving
 * validates the input and builds a BetUnitInfo, then calls Add or Update with a hashtable from
 * GetCustomHash. That hashtable finds the controls by name again, so LoadCustomField must have run
 * first. After a successful save, a summary log entry is written and click is raised.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AlSkin.AlForm;
using SqlDAL;

namespace ConsoleApplication1
{
    public partial class FormBetUnitSet : AlBaseForm
    {
        /// <summary>
        /// 保存成功后的事件
        /// </summary>
        public event GoodsHandler click;

        /// <summary>
        /// Null means add mode. Otherwise the form edits this record: its id is reused for Update
        /// and the name box is made read-only.
        /// </summary>
        private BetUnitInfo _betUnit = null;
        /// <summary>
        /// Filled by LoadCustomField and read again in the Load handler, so the fields it fills
        /// match the controls that were built.
        /// </summary>
        private DataTable listFields;

        public FormBetUnitSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Edit-mode constructor. The record is only kept here; its values are copied into the
        /// controls in the Load handler.
        /// </summary>
        public FormBetUnitSet(BetUnitInfo betUnit)
        {
            InitializeComponent();
            _betUnit = betUnit;
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // Only name and link are required. Address, bank, account and phone may be empty.
            if (textBox_Name.Text == "" || textBox_Link.Text == "")
            {
                MessageBox.Show("请将信息填写完整", "");
                return;
            }
            // The phone may be empty. If filled, it must be a 1 followed by exactly ten digits, so
            // eleven digits in all; ten digits, or a leading 2, is rejected.
            if (!System.Text.RegularExpressions.Regex.IsMatch(textBox_Tel.Text, "^[1]\\d{10}$") && textBox_Tel.Text != "")
            {
                MessageBox.Show("电话号码格式不正确！", "");
                return;
            }
            // The id is not set here. It is copied in only on the edit branch.
            BetUnitInfo model = new BetUnitInfo(textBox_Name.Text, textBox_Link.Text, textBox_Address.Text, textBox_Tel.Text, textBox_Bank.Text, textBox_Baccount.Text, 0);

            if (_betUnit == null)
            {
                // Duplicate names are checked only when adding. In edit mode the name box is
                // read-only, so the name cannot change.
                if (new BetUnit().Exists(textBox_Name.Text))
                {
                    MessageBox.Show("此往来单位已存在");
                    return;
                }
                else
                {
                    if (!new BetUnit().Add(model, GetCustomHash()))
                    {
                        MessageBox.Show("添加失败！");
                        return;
                    }
                    else
                    {
                        // The log entry is written only after Add succeeds.
                        new SummaryLog().Add(new SummaryLogInfo("添加往来单位；往来单位名称：" + model.Name, System.DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Add));
                        MessageBox.Show("添加成功！");
                        // The form stays open for another entry, so the fixed boxes are cleared.
                        // The custom-field controls keep their values.
                        textBox_Address.Text = "";
                        textBox_Baccount.Text = "";
                        textBox_Bank.Text = "";
                        textBox_Link.Text = "";
                        textBox_Name.Text = "";
                        textBox_Tel.Text = "";
                        // Raised after both a successful add and a successful update, so a
                        // listener can refresh its data.
                        if (click != null)
                        {
                            click();
                        }
                    }
                }
            }
            else
            {
                // Copying the existing id makes Update target the stored record instead of
                // creating a new one.
                model.id = _betUnit.id;
                if (!new BetUnit().Update(model, GetCustomHash()))
                {
                    MessageBox.Show("修改失败！");
                    return;
                }
                else
                {
                    new SummaryLog().Add(new SummaryLogInfo("修改往来单位；新往来单位名称：" + model.Name, System.DateTime.Now, Program.CurrMaster, (int)SummaryLogInfo.CZ_Categorys.Edit));
                    MessageBox.Show("修改成功！");
                    if (click != null)
                    {
                        click();
                    }
                    // Unlike add mode, edit mode closes the form after a successful save.
                    this.Close();
                }
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void FormBetUnitSet_Load(object sender, EventArgs e)
        {
            this.Icon = Program.LogoIco;
            this.BackColor = Program.BackColor;
            // Must run before the fill below, because the fill looks up the controls this call
            // creates.
            LoadCustomField();
            if (_betUnit != null)
            {
                textBox_Tel.Text = _betUnit.Phone;
                textBox_Name.Text = _betUnit.Name;
                textBox_Link.Text = _betUnit.Linkmen;
                textBox_Address.Text = _betUnit.Address;
                textBox_Bank.Text = _betUnit.Bank;
                textBox_Baccount.Text = _betUnit.Baccount;
                textBox_Name.ReadOnly = true;

                // Custom values are read from the freshly loaded row, using a column named by each
                // definition's Field.
                System.Data.DataRow row = new BetUnit().GetBetUnitList(" ID=" + _betUnit.id).Rows[0];
                foreach (DataRow item in this.listFields.Rows)
                {
                    // Searches only the direct children of the group box, which is where
                    // LoadCustomField placed the controls.
                    object[] cons = alGroupBox1.Controls.Find(item["Field"].ToString(), false);
                    if (cons.Length == 1 && cons[0] != null)
                    {
                        Control con = (Control)cons[0];
                        switch (item["FieldType"].ToString())
                        {
                            case "varchar":
                                if (con != null)
                                    ((TextBox)con).Text = row[item["Field"].ToString()].ToString();
                                break;
                            // An empty stored date leaves the picker at its default. A value that
                            // fails DateTime.Parse is ignored by the empty catch.
                            case "date":
                                if (con != null && row[item["Field"].ToString()].ToString() != "")
                                {
                                    try
                                    {
                                        ((DateTimePicker)con).Value = System.DateTime.Parse(row[item["Field"].ToString()].ToString());
                                    }
                                    catch { }
                                }
                                break;
                            case "select":
                                if (con != null)
                                    ((ComboBox)con).SelectedItem = row[item["Field"].ToString()].ToString();
                                break;
                        }
                    }
                }
            }
        }

        private void LoadCustomField()
        {
            CustomField bll = new CustomField();
            // Only definitions with Type=3 are used, and GetCustomHash applies the same filter.
            listFields = bll.GetCustomFieldList(" Type=3");
            List<Control> cons = new List<Control>();
            foreach (DataRow row in listFields.Rows)
            {
                // A label is added for every definition. A FieldType other than the three handled
                // below gets a label but no input control.
                Label lab = new Label();
                lab.Text = row["FieldName"] + "：";
                lab.Width = 70;
                cons.Add(lab);
                switch (row["FieldType"].ToString())
                {
                    case "varchar":
                        TextBox txt = new TextBox();
                        txt.Name = row["Field"].ToString();
                        // Length is parsed as an int and limits how many characters the text box
                        // accepts.
                        txt.MaxLength = int.Parse(row["Length"].ToString());
                        txt.Width = 120;
                        cons.Add(txt);
                        break;
                    case "date":
                        DateTimePicker date = new DateTimePicker();
                        date.Width = 120;
                        date.Name = row["Field"].ToString();
                        cons.Add(date);
                        break;
                    case "select":
                        ComboBox com = new ComboBox();
                        com.Width = 120;
                        com.Name = row["Field"].ToString();
                        com.DropDownStyle = ComboBoxStyle.DropDownList;
                        // The options are separated by '|'; for example, "A|B|C" gives three
                        // items.
                        string[] str = row["Info"].ToString().Split("|".ToCharArray());
                        foreach (string item in str)
                        {
                            com.Items.Add(item);
                        }
                        cons.Add(com);
                        break;
                }
            }
            // Removes any previously built controls before the new list is added.
            alGroupBox1.Controls.Clear();
            int i = 0;
            foreach (Control con in cons)
            {
                // Fields fill two columns 230 px apart, in rows 25 px apart, with labels 5 px
                // lower than their inputs. Trace: i=0 puts the label at (10,15) and the input at
                // (100,10), then i becomes 1; the next label goes to (240,15) and its input to
                // (330,10); i=2 starts a new row with its label at (10,40). Only inputs advance i.
                if (con.GetType().ToString() == "System.Windows.Forms.Label")
                {
                    con.Location = new Point(230 * (i % 2) + 10, 25 * (i / 2) + 15);
                }
                else
                {
                    con.Location = new Point(230 * (i % 2) + 100, 25 * (i / 2) + 10);
                    i++;
                }
                alGroupBox1.Controls.Add(con);
            }
        }

        /// <summary>
        /// Reloads the definitions and maps each Field name to a string value. Dates use
        /// ToShortDateString, and a combo box with nothing selected gives an empty string.
        /// </summary>
        private Hashtable GetCustomHash()
        {
            CustomField bll = new CustomField();
            DataTable list = bll.GetCustomFieldList(" Type=3");
            Hashtable ht = new Hashtable();
            foreach (DataRow row in list.Rows)
            {
                string t = row["FieldType"].ToString();
                string val = "";
                if (t == "varchar")
                {
                    // Takes the first control with a matching name, which is the one
                    // LoadCustomField created for this field.
                    val = ((TextBox)alGroupBox1.Controls.Find(row["Field"].ToString(), false)[0]).Text;
                }
                else if (t == "date")
                {
                    val = ((DateTimePicker)alGroupBox1.Controls.Find(row["Field"].ToString(), false)[0]).Value.ToShortDateString();
                }
                else if (t == "select")
                {
                    ComboBox com = (ComboBox)alGroupBox1.Controls.Find(row["Field"].ToString(), false)[0];
                    if (com.SelectedIndex != -1)
                    {
                        val = com.SelectedItem.ToString();
                    }
                }
                // Hashtable.Add throws if two definitions share the same Field name.
                ht.Add(row["Field"].ToString(), val);
            }
            return ht;
        }
    }
}
