/*
 * Dialog for serial-line settings held in five public fields, with defaults of 9600 baud, 8 data
 * bits, one stop bit and no parity. Load lists the system's port names and shows the fields in the
 * combo boxes. OK parses the boxes back and closes with DialogResult.OK, while any parse error
 * shows a message and keeps the dialog open.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace ModbConfigurator
{
    public partial class frmPortConfig : Form
    {
        public string mPort = "";
        public int mBaudRate = 9600;
        public int mDataBits = 8;
        public StopBits mStopBits = StopBits.One;
        public Parity mParity = Parity.None;

        //-------------------------------------------------------------------------------
        public frmPortConfig()
        {
            InitializeComponent();
        }

        //-------------------------------------------------------------------------------
        private void frmPortConfig_Load(object sender, EventArgs e)
        {
            // Porte presenti nel sistema; il nome si puo' anche scrivere a mano
            cmbPort.Items.AddRange(SerialPort.GetPortNames());
            cmbPort.Text = mPort;
            cmbBaudRate.Text = Convert.ToString(mBaudRate);
            cmbDataBits.Text = Convert.ToString(mDataBits);
            // Stop bits and parity are shown by their enum member names, the same strings held as
            // items in their lists.
            cmbStopBits.Text = mStopBits.ToString();
            cmbParity.Text = mParity.ToString();
        }

        //-------------------------------------------------------------------------------
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Fields are assigned one at a time, so if a later parse fails, the earlier fields
            // already hold their new values.
            try
            {
                mBaudRate = Convert.ToInt32(cmbBaudRate.Text, 10);
                mDataBits = Convert.ToInt32(cmbDataBits.Text, 10);
                // Enum.Parse turns an item name straight into its member, so "OnePointFive"
                // becomes StopBits.OnePointFive.
                mStopBits = (StopBits)Enum.Parse(typeof(StopBits), cmbStopBits.Text);
                mParity = (Parity)Enum.Parse(typeof(Parity), cmbParity.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Impostazioni della porta non valide", "Valore incorretto", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The port name is taken as typed, without any check against the listed names.
            mPort = cmbPort.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
