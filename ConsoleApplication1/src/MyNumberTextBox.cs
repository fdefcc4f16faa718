/*
 * Numeric text box: key presses are limited to digits, control keys and a single decimal point,
 * and any text that fails to parse as decimal becomes "0".
 */
using System;
using System.Windows.Forms;

namespace ConsoleApplication1
{
    /// <summary>
    /// 数字输入框：只接受数字和小数点，文本总能转换为 decimal
    /// </summary>
    public class MyNumberTextBox : TextBox
    {
        public MyNumberTextBox()
        {
            Text = "0";
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && !(e.KeyChar == '.' && Text.IndexOf('.') == -1))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            decimal d;
            if (!decimal.TryParse(Text, out d))
            {
                // Pasted text bypasses the key filter and also lands here, as does an edit that
                // leaves "" or "."; the reset re-enters this method once with "0", which parses.
                Text = "0";
                SelectAll(); // 接着输入的数字替换这个 0
            }
            base.OnTextChanged(e);
        }
    }
}
