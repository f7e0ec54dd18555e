using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace WiFiModuleProtocolTester
{
    /// <summary>
    /// Text box that accepts only digits, plus a leading minus sign when Signed is set, and
    /// restores the last valid text after an invalid edit.
    /// </summary>
    class NumberTextBox : TextBox
    {
        // Internal value used to restore when invalid data entered
        string lastText = "";

        // Remember current caret position to avoid caret jump when invalid data entered
        int lastSelectionStart = 0;

        // Used to make sure to skip recursively call TextChanged handler
        private bool skip = false;

        private bool signed = false;

        [DefaultValue(false)]
        public bool Signed
        {
            get { return signed; }
            set { signed = value; }
        }

        [DefaultValue(0)]
        public int Value
        {
            get
            {
                // Empty text, a lone "-", any non-integer text and digit strings beyond the int
                // range, e.g. "9999999999", read as 0.
                return Regex.IsMatch(Text, @"^-?\d+$") && int.TryParse(Text, out int number) ? number : 0;
            }

            set
            {
                Text = value.ToString();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
            {
                // Backspace (char 8) and digits always pass; '-' passes only when Signed, so the
                // position of the minus sign is checked later in OnTextChanged.
                e.Handled = !(Signed && e.KeyChar == '-');
            }

            // Saved before the key is applied so a rejected edit can put the caret back where it
            // was.
            lastSelectionStart = SelectionStart;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (skip) return;

            // Only signed boxes are re-validated here; unsigned boxes rely on key filtering alone,
            // so pasted text is not checked.
            if (Signed && !Regex.IsMatch(Text, @"^-?\d*$"))
            {
                // Set flag to not process TextChanged handler
                skip = true;

                // Invalid data entered, restore previous text
                Text = lastText;

                // Restore flag
                skip = false;

                // Restore correct position also to avoid caret jupming to the end of the text
                SelectionStart = lastSelectionStart;
            }

            // Remember valid text
            lastText = Text;

            base.OnTextChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // Normalises the text on leaving, so an empty box or a lone "-" becomes "0".
            Text = Value.ToString();

            base.OnLeave(e);
        }
    }
}
