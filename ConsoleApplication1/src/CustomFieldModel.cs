/*
 * Builds a WinForms input area at runtime from a table of custom-field definitions, where each row
 * gives FieldName, Field, FieldType and either Length or Info. LoadCustomField turns the rows into
 * label and editor pairs inside the host control. AssignCustomField copies a data row's values
 * into those editors, and GetCustomHash reads them back keyed by Field. Both methods find editors
 * by their Field name, so LoadCustomField must run first, on the same listFields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using SqlDAL;
using System.Drawing;

namespace ConsoleApplication1
{
    class CustomFieldModel
    {
        /// <summary>
        /// Holds the definition rows; each row's Field value names both the editor control and the
        /// matching column in data rows.
        /// </summary>
        DataTable listFields;
        Control _control;
        public DataTable Table
        {
            get
            {
                return listFields;
            }
        }
        public CustomFieldModel(int type, Control control)
        {
            _control = control;
            CustomField c = new CustomField();
            // Filters by the type number, so a type of 2 gives the condition " Type=2".
            listFields = c.GetCustomFieldList(" Type=" + type);
        }
        public CustomFieldModel(DataTable fields, Control control)
        {
            _control = control;
            // Uses the given definitions as they are, without querying.
            listFields = fields;
        }
        public void LoadCustomField()
        {
            List<Control> controls = new List<Control>();
            foreach (DataRow row in listFields.Rows)
            {
                Label label = new Label();
                label.Text = row["FieldName"] + "：";
                label.Width = 70;
                label.TextAlign = ContentAlignment.MiddleRight;
                controls.Add(label);
                // Only varchar, date and select produce an editor; a row with any other FieldType
                // still adds its label but no editor.
                switch (row["FieldType"].ToString())
                {
                    case "varchar":
                        TextBox text = new TextBox();

                        text.Name = row["Field"].ToString();
                        // Length must parse as an int, or int.Parse throws.
                        text.MaxLength = int.Parse(row["Length"].ToString());
                        text.Width = 160;
                        controls.Add(text);
                        break;

                    case "date":
                        DateTimePicker picker = new DateTimePicker();
                        picker.Width = 160;
                        picker.Name = row["Field"].ToString();

                        controls.Add(picker);
                        break;

                    case "select":
                        ComboBox combobox = new ComboBox();
                        combobox.Width = 160;
                        combobox.Name = row["Field"].ToString();
                        combobox.DropDownStyle = ComboBoxStyle.DropDownList;
                        // Splits Info on '|', so "A|B|C" yields three fixed choices.
                        string[] strs = row["Info"].ToString().Split("|".ToCharArray());
                        foreach (string str in strs)
                        {
                            combobox.Items.Add(str);
                        }
                        controls.Add(combobox);
                        break;
                }
            }
            // Removes anything already in the host before the new controls are placed.
            _control.Controls.Clear();
            // i counts editors placed so far; a label takes the row of the next editor.
            int i = 0;
            foreach (Control c in controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.Label")
                {
                    // Labels start at x 10 and are 70 wide, so they end where editors begin at x
                    // 80; for the second pair, the label sits at y 38 and the editor at y 35.
                    c.Location = new Point(10, 25 * i + 13);
                }
                else
                {
                    c.Location = new Point(80, 25 * i + 10);
                    i++;
                }

                _control.Controls.Add(c);
            }
        }
        public void AssignCustomField(DataRow row)
        {
            foreach (DataRow r in listFields.Rows)
            {
                // Searches only direct children and acts only on exactly one match.
                Control[] found = _control.Controls.Find(r["Field"].ToString(), false);
                if (found.Length == 1 && found[0] != null)
                {
                    Control c = found[0];
                    switch (r["FieldType"].ToString())
                    {
                        case "varchar":
                            if (c != null)
                            {
                                ((TextBox)c).Text = row[r["Field"].ToString()].ToString();
                            }
                            break;
                        case "date":
                            // An empty value leaves the picker unchanged, and an unparsable date
                            // is skipped.
                            if (c != null && row[r["Field"].ToString()].ToString() != "")
                            {
                                try
                                {
                                    ((DateTimePicker)c).Value = DateTime.Parse(row[r["Field"].ToString()].ToString());
                                }
                                catch
                                {
                                    continue;
                                }
                            }
                            break;
                        case "select":
                            if (c != null)
                            {
                                ((ComboBox)c).SelectedItem = row[r["Field"].ToString()].ToString();
                            }
                            break;

                    }
                }
            }
        }
        /// <summary>
        /// Every value comes back as a string: a date in short date form, and an unselected combo
        /// as "". A missing editor makes Find(...)[0] throw, and a duplicate Field makes ht.Add
        /// throw.
        /// </summary>
        public Hashtable GetCustomHash()
        {
            Hashtable ht = new Hashtable();
            foreach (DataRow r in listFields.Rows)
            {
                string type = r["FieldType"].ToString();
                // Starts as "", so a definition of any other type maps to an empty string.
                string value = "";
                if (type == "varchar")
                {
                    value = ((TextBox)_control.Controls.Find(r["Field"].ToString(), false)[0]).Text;
                }
                else if (type == "date")
                {
                    value = ((DateTimePicker)_control.Controls.Find(r["Field"].ToString(), false)[0]).Value.ToShortDateString();
                }
                else if (type == "select")
                {
                    ComboBox box = (ComboBox)_control.Controls.Find(r["Field"].ToString(), false)[0];
                    if (box.SelectedIndex != -1)
                    {
                        value = box.SelectedItem.ToString();
                    }
                }
                ht.Add(r["Field"].ToString(), value);
            }
            return ht;
        }
    }
}
