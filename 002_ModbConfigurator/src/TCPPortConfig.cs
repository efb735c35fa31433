/*
 * Dialog for a TCP host and port held in two public fields. Load copies the fields into the text
 * boxes, so they must be set before the form is shown. OK parses the port and closes with
 * DialogResult.OK, and Cancel closes through the button's own DialogResult.
 */
using System;
using System.Windows.Forms;

namespace ModbConfigurator
{
    public partial class TCPPortConfig : Form
    {
        public string HostName = "";
        public int Port = 0;

        //-------------------------------------------------------------------------------
        public TCPPortConfig()
        {
            InitializeComponent();
        }

        //-------------------------------------------------------------------------------
        private void TCPPortConfig_Load(object sender, EventArgs e)
        {
            txtHostName.Text = HostName;
            txtPort.Text = Convert.ToString(Port);
        }

        //-------------------------------------------------------------------------------
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // On any conversion error, such as letters or a number beyond Int32, the message
                // is shown and the dialog stays open, with Port and HostName unchanged.
                Port = Convert.ToInt32(txtPort.Text, 10);
            }
            catch (Exception)
            {
                MessageBox.Show("Inserire una porta tra 1 e 65535", "Valore incorretto", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // HostName is updated only after the port has parsed, so both fields change together
            // or neither does.
            HostName = txtHostName.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
