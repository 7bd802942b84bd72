using System;
using System.Drawing;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Lays out the small dialogs: one labelled row below the other, then OK and Cancel.
    /// </summary>
    static class Dialogs
    {
        static int Next(Form form)
        {
            int y = 12;
            foreach (Control c in form.Controls)
                y = Math.Max(y, c.Bottom + 6);
            return y;
        }

        /// <summary>
        /// Adds a label and a text box in the next row and returns the text box.
        /// </summary>
        public static TextBox Field(Form form, string label, string text = "", bool multiline = false)
        {
            int y = Next(form);
            form.Controls.Add(new Label { Text = label, Left = 12, Top = y + 3, Width = 150 });
            TextBox box = new TextBox { Text = text, Left = 170, Top = y, Width = 250, Multiline = multiline, ScrollBars = multiline ? ScrollBars.Vertical : ScrollBars.None };
            if (multiline)
                box.Height = 150;
            form.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// Adds a button in the next row, under the fields.
        /// </summary>
        public static Button Button(Form form, string text, EventHandler click)
        {
            Button b = new Button { Text = text, Left = 170, Top = Next(form), Width = 100 };
            b.Click += click;
            form.Controls.Add(b);
            return b;
        }

        /// <summary>
        /// Adds OK and Cancel and sizes the form. OK closes the form only when ok returns true.
        /// </summary>
        public static void Buttons(Form form, string title, Func<bool> ok)
        {
            int y = Next(form);
            Button okButton = new Button { Text = "OK", Left = 170, Top = y, Width = 100 };
            Button cancel = new Button { Text = "Mégse", Left = 280, Top = y, Width = 100, DialogResult = DialogResult.Cancel };
            okButton.Click += (s, e) => { if (ok()) form.DialogResult = DialogResult.OK; };
            form.Controls.Add(okButton);
            form.Controls.Add(cancel);
            form.AcceptButton = okButton;
            form.CancelButton = cancel;
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = form.MinimizeBox = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new Size(440, y + 40);
        }

        /// <summary>
        /// Adds Beolvasás, OK and Cancel to a query dialog. Both read the number in the box through
        /// read, which shows what it got; OK reads the number that is in the box when it is pressed.
        /// </summary>
        public static void Query(Form form, TextBox number, string title, Action<int> read)
        {
            Func<bool> olvas = () =>
            {
                if (!Number(number, out int n))
                    return false;
                read(n);
                return true;
            };
            Button(form, "Beolvasás", (s, e) => olvas());
            Buttons(form, title, olvas);
        }

        /// <summary>
        /// Parses the box as a whole number; on failure shows Mess_Error and returns false.
        /// </summary>
        public static bool Number(TextBox box, out int value)
        {
            if (int.TryParse(box.Text, out value))
                return true;
            MessageBox.Show(box.Text, Languages.GetString("Mess_Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }
    }
}
