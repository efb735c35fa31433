/*
 * Settings dialog that edits a copy of the connection parameters and picks a language. The caller
 * fills serial, Language and Languages before showing it. Load fills the port, parity, stop-bit
 * and handshake lists, shows the current values, and enables either the serial controls or the
 * four address boxes according to ethernetMode. Ok copies the controls back into serial for the
 * caller to read, and Cancel leaves serial as it was loaded. Language follows the list selection
 * straight away, whichever button closes the dialog.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace Configuratore_TALDENIA
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// settingsProg is a struct, so this is a copy by value; edits made in cmdOk_Click stay
        /// here until the caller reads the field back.
        /// </summary>
        public frmMain.settingsProg serial;
        public string Language;
        /// <summary>
        /// Load enumerates this array into the language list, so it must be set before the dialog
        /// is shown.
        /// </summary>
        public string[] Languages;
        public frmSettings()
        {
            InitializeComponent();
        }

        private void frmSettings_Load(object sender, EventArgs e)
        {
            // Prendi l'elenco porte disponibili.
            foreach(string Ports in SerialPort.GetPortNames())
            {
                cbPort1.Items.Add(Ports);
                cbPort1.Sorted = true;
            }
            mtbModbus.Text = serial.modbusAddress.ToString();

            // Inizializza le altri combo provenienti dal Modbus con
            // i settaggi per la Taldenia e non quelli del programma Taldenia.
            cbParity1.Items.Add(Parity.Even.ToString());
            cbParity1.Items.Add(Parity.None.ToString());
            cbParity1.Items.Add(Parity.Mark.ToString());
            cbParity1.Items.Add(Parity.Odd.ToString());
            cbParity1.Items.Add(Parity.Space.ToString());
            // Sorting puts the items in alphabetical order rather than enum order; cmdOk_Click
            // maps them back by their text.
            cbParity1.Sorted = true;

            cbBitStop1.Items.Add(StopBits.None.ToString());
            cbBitStop1.Items.Add(StopBits.One.ToString());
            cbBitStop1.Items.Add(StopBits.OnePointFive.ToString());
            cbBitStop1.Items.Add(StopBits.Two.ToString());
            cbBitStop1.Sorted = true;

            cbFlow1.Items.Add(Handshake.None.ToString());
            cbFlow1.Items.Add(Handshake.RequestToSend.ToString());
            cbFlow1.Items.Add(Handshake.RequestToSendXOnXOff.ToString());
            cbFlow1.Items.Add(Handshake.XOnXOff.ToString());
            cbFlow1.Sorted = true;
            // Mostrali a video.
            cbPort1.Text = serial.PortName;
            // Setting Text to an enum name selects the list item with that text, and the switches
            // in cmdOk_Click match these same names.
            cbBaudrate1.Text = serial.BaudRate.ToString();
            cbBitStop1.Text = serial.StopBits.ToString();
            cbFlow1.Text = serial.Handshake.ToString();
            cbParity1.Text = serial.Parity.ToString();
            cbEthernet.Checked = serial.ethernetMode;
            // Setting Checked raises CheckedChanged only when the value turns true, so this block
            // also covers the unchanged false case.
            if (serial.ethernetMode == false)
            {
                cbPort1.Enabled = true;
                cbBaudrate1.Enabled = true;
                cbBitStop1.Enabled = true;
                cbFlow1.Enabled = true;
                cbParity1.Enabled = true;
                mtbEth1.Enabled = false;
                mtbEth2.Enabled = false;
                mtbEth3.Enabled = false;
                mtbEth4.Enabled = false;
            }
            else
            {
                cbPort1.Enabled = false;
                cbBaudrate1.Enabled = false;
                cbBitStop1.Enabled = false;
                cbFlow1.Enabled = false;
                cbParity1.Enabled = false;
                mtbEth1.Enabled = true;
                mtbEth2.Enabled = true;
                mtbEth3.Enabled = true;
                mtbEth4.Enabled = true;
            }

            try
            {
                // A null address, or one with fewer than four parts, throws, and the catch leaves
                // the remaining boxes as they were. For example, "192.168.1" fills three boxes,
                // and an empty address clears only the first.
                string[] addressLet = serial.address.Split('.');
                mtbEth1.Text = addressLet[0];
                mtbEth2.Text = addressLet[1];
                mtbEth3.Text = addressLet[2];
                mtbEth4.Text = addressLet[3];
            }
            catch { }
            
            
            // Text is set before the items are added, so the current language shows even when it
            // is not in Languages.
            cbLanguage.Text=Language;
            foreach (string lang in Languages)
            {
                cbLanguage.Items.Add(lang);
            }

        }

        /// <summary>
        /// Only writes into serial; the dialog closes with OK because of the button's DialogResult.
        /// The port name is copied exactly as typed.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            //Prendi il contenuto delle combo e salva le future impostazioni.
            // An address or baud rate that is empty or not a number in range leaves the previous
            // value in place, as the switches below do with unknown text.
            byte indirizzo;
            if (byte.TryParse(mtbModbus.Text, out indirizzo)) serial.modbusAddress = indirizzo;
            serial.PortName = cbPort1.Text;
            int baudRate;
            if (int.TryParse(cbBaudrate1.Text, out baudRate)) serial.BaudRate = baudRate;
            switch (cbFlow1.Text)
            {
                case "None":
                    {
                        serial.Handshake = Handshake.None;
                        break;
                    }
                case "RequestToSend":
                    {
                        serial.Handshake = Handshake.RequestToSend;
                        break;
                    }
                case "RequestToSendXOnXOff":
                    {
                        serial.Handshake = Handshake.RequestToSendXOnXOff;
                        break;
                    }
                case "XOnXOff":
                    {
                        serial.Handshake = Handshake.XOnXOff;
                        break;
                    }
            }

            switch (cbBitStop1.Text)
            {
                case "None":
                    {
                        serial.StopBits = StopBits.None;
                        break;
                    }
                case "One":
                    {
                        serial.StopBits = StopBits.One;
                        break;
                    }
                case "OnePointFive":
                    {
                        serial.StopBits = StopBits.OnePointFive;
                        break;
                    }
                case "Two":
                    {
                        serial.StopBits = StopBits.Two;
                        break;
                    }
            }

            switch (cbParity1.Text)
            {
                case "Even":
                    {
                        serial.Parity = Parity.Even;
                        break;
                    }
                case "Mark":
                    {
                        serial.Parity = Parity.Mark;
                        break;
                    }
                case "None":
                    {
                        serial.Parity = Parity.None;
                        break;
                    }
                case "Odd":
                    {
                        serial.Parity = Parity.Odd;
                        break;
                    }
                case "Space":
                    {
                        serial.Parity = Parity.Space;
                        break;
                    }
            }

            serial.ethernetMode = cbEthernet.Checked;
            // The address is rebuilt from scratch, so it stays empty when Ethernet is off and the
            // previous address is dropped.
            serial.address = "";
            if (cbEthernet.Checked)
            {
                if (mtbEth1.Text.Length == 0) serial.address += "0";
                else
                {
                    serial.address += mtbEth1.Text;
                }
                serial.address += ".";
                if (mtbEth2.Text.Length == 0) serial.address += "0";
                else
                {
                    serial.address += mtbEth2.Text;
                }
                serial.address += ".";
                if (mtbEth3.Text.Length == 0) serial.address += "0";
                else
                {
                    serial.address += mtbEth3.Text;
                }
                serial.address += ".";
                if (mtbEth4.Text.Length == 0) serial.address += "0";
                else
                {
                    serial.address += mtbEth4.Text;
                }
                // Text leaves out the unfilled positions after the last digit; blank positions
                // before a digit turn into zeros, so "  1" becomes "001". The value is not
                // range-checked against 255.
                serial.address = serial.address.Replace(' ', '0');
            }
        }

        /// <summary>
        /// Switches the same two control groups as Load: the serial controls when unchecked, the
        /// four address boxes when checked.
        /// </summary>
        private void cbEthernet_CheckedChanged(object sender, EventArgs e)
        {
            if (cbEthernet.Checked == false)
            {
                cbPort1.Enabled = true;
                cbBaudrate1.Enabled = true;
                cbBitStop1.Enabled = true;
                cbFlow1.Enabled = true;
                cbParity1.Enabled = true;
                mtbEth1.Enabled = false;
                mtbEth2.Enabled = false;
                mtbEth3.Enabled = false;
                mtbEth4.Enabled = false;
            }
            else
            {
                cbPort1.Enabled = false;
                cbBaudrate1.Enabled = false;
                cbBitStop1.Enabled = false;
                cbFlow1.Enabled = false;
                cbParity1.Enabled = false;
                mtbEth1.Enabled = true;
                mtbEth2.Enabled = true;
                mtbEth3.Enabled = true;
                mtbEth4.Enabled = true;
            }
        }

        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored at once, so the choice is kept even when the dialog is cancelled.
            Language = cbLanguage.Text;
        }
    }
}
