/*
 * Lists the serial ports the system reports, preselects the current port, and on OK tries to open
 * the typed or chosen name. On success it records the port in selectedport and closes; an empty
 * box or an error answer shows a message and keeps the dialog open.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace service.Forms
{
    /// <summary>
    /// Opens the chosen serial port; stays open until a port opens.
    /// </summary>
    public class PortSelect : Form
    {
        public Tuple<int, string> valasz;
        /// <summary>
        /// Starts as the open port, or as the not-connected text when NR330.Port is null, so the
        /// caller gets a readable value even after Cancel.
        /// </summary>
        public string selectedport = NR330.Port ?? Languages.GetString("PortSelect_Mess_NotConnected");

        public PortSelect()
        {
            Controls.Add(new Label { Text = "Port", Left = 12, Top = 15, Width = 150 });
            // The DropDown style lets a port name be typed that is not in the list.
            ComboBox port = new ComboBox { Left = 170, Top = 12, Width = 250, DropDownStyle = ComboBoxStyle.DropDown };
            port.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            port.Text = NR330.Port;
            Controls.Add(port);
            Dialogs.Buttons(this, "Kapcsolódás az ECR-hez", () =>
            {
                string hiba = Languages.GetString("PortSelect_Mess_NotConnected");
                if (port.Text.Trim() != "")
                {
                    valasz = NR330.OpenPort(port.Text.Trim());
                    if (valasz.Item1 == 0)
                    {
                        selectedport = NR330.Port;
                        return true;
                    }
                    hiba = valasz.Item2;
                }
                MessageBox.Show(hiba, Languages.GetString("Mess_Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            });
        }
    }
}
