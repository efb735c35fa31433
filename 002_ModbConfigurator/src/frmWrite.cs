/*
 * Dialog that shows a register value and lets the user type a replacement. Before showing it, the
 * caller sets the public fields for the current value, register count, signedness, and float or
 * hex mode. Load formats the value into the text box by these settings, and OK parses the text
 * back by the same rules into mValue, m64BitsValue or mFloatValue. The dialog closes with
 * DialogResult.OK only when parsing succeeds, while Cancel leaves the fields unchanged.
 */
using System;
using System.Windows.Forms;

namespace ModbConfigurator
{
    public partial class frmWrite : Form
    {
        /// <summary>
        /// Value for one or two registers; four-register values use m64BitsValue instead.
        /// </summary>
        public uint mValue = 0;
        public UInt64 m64BitsValue = 0;
        public bool mHexDisplay = false;
        public bool mValSigned = false;
        /// <summary>
        /// Register count; 1, 2 and 4 select the signed widths, and 4 also selects the 64-bit
        /// field.
        /// </summary>
        public int mNrOfRegs = 0;

        public bool mIsFloat = false;
        public float mFloatValue = 0.0f;

        //-------------------------------------------------------------------------------
        public frmWrite()
        {
            InitializeComponent();
        }

        //-------------------------------------------------------------------------------
        private void frmWrite_Load(object sender, EventArgs e)
        {
            // Hex mode takes precedence over float and signed display.
            if (!mHexDisplay)
            {
                if (mIsFloat)
                {
                    // Float values use Italian number format, so the decimal separator is a comma,
                    // as in 1,5; OK parses with the same culture.
                    txtValue.Text = Convert.ToString(mFloatValue, System.Globalization.CultureInfo.GetCultureInfo("it-IT").NumberFormat);

                    return;
                }

                txtValue.Text = Convert.ToString(mValue);

                if (mNrOfRegs == 4)
                {
                    txtValue.Text = Convert.ToString(m64BitsValue);
                }

                // Signed display reads the low bits as two's complement: with one register 65535
                // shows as -1, and with two registers 4294967295 shows as -1. Other register
                // counts keep the unsigned text.
                if (mValSigned)
                {
                    switch (mNrOfRegs)
                    {
                        // 1 registro
                        case 1:
                            txtValue.Text = Convert.ToString((Int16)(mValue));
                            break;
                        // 2 registri
                        case 2:
                            txtValue.Text = Convert.ToString((Int32)(mValue));
                            break;
                        case 4:
                            txtValue.Text = Convert.ToString((Int64)(m64BitsValue));
                            break;
                        default:
                            break;
                    }
                }                
            }
            else
            {
                // Hex shows the unsigned value in upper-case digits with no prefix, so 255 shows
                // as FF.
                txtValue.Text = String.Format("{0:X}", mValue);
                if (mNrOfRegs == 4)
                {
                    txtValue.Text = String.Format("{0:X}", m64BitsValue);
                }
            }
        }

        //-------------------------------------------------------------------------------
        private void frmWrite_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        //-------------------------------------------------------------------------------
        private void btnOK_Click(object sender, EventArgs e)
        {            
            try
            {
                uint retVal = 0;
                ulong retVal64 = 0;

                // Verifico lunghezza
                if (!mHexDisplay)
                {
                    if (mIsFloat)
                    {
                        try
                        {
                            mFloatValue = Convert.ToSingle(txtValue.Text, System.Globalization.CultureInfo.GetCultureInfo("it-IT").NumberFormat);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Inserire un valore in formato float corretto", "Valore incorretto", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    else if (mValSigned)
                    {
                        switch (mNrOfRegs)
                        {
                            case 1:
                                try
                                {
                                    // Negative input is sign-extended into the 32-bit field, so -1
                                    // becomes 0xFFFFFFFF, with the upper 16 bits set.
                                    retVal = (uint)(Convert.ToInt16(txtValue.Text, 10));
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("Inserire un valore tra -32767 e 32767", "Valore incorretto", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }
                                break;
                            case 2:
                                try
                                {
                                    retVal = (uint)(Convert.ToInt32(txtValue.Text, 10));
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("Inserire un valore tra -2147483647 e 2147483647", "Valore incorretto", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }
                                break;
                            case 4:
                                try
                                {
                                    // A negative 64-bit input is stored as its two's complement;
                                    // -1 becomes 0xFFFFFFFFFFFFFFFF.
                                    retVal64 = (UInt64)(Convert.ToInt64(txtValue.Text, 10));
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("Inserire un valore tra -2147483647 e 2147483647", "Valore incorretto", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }
                                break;
                            default:
                                // With a signed count other than 1, 2 or 4, no text is parsed and
                                // both values end up 0.
                                break;
                        }  
                    }
                    else
                    {
                        try
                        {
                            if (mNrOfRegs == 4)
                            {
                                retVal64 = Convert.ToUInt64(txtValue.Text, 10);
                            }
                            else
                            {
                                retVal = Convert.ToUInt32(txtValue.Text, 10);
                            }
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Inserire un valore tra 0 e 4294967295", "Valore incorretto", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                }
                else
                {
                    try
                    {
                        // Hex input is always read as unsigned, so signedness does not apply;
                        // "FFFF" gives 65535.
                        if (mNrOfRegs == 4)
                        {
                            retVal64 = Convert.ToUInt64(txtValue.Text,16);
                        }
                        else
                        {
                            retVal = Convert.ToUInt32(txtValue.Text, 16);
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Inserire un valore esadecimale tra 0 e FFFFFFFF", "Valore incorretto", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                
                // Both fields are overwritten, and the one not used by the chosen mode becomes 0.
                // In float mode both become 0, and the result is in mFloatValue.
                mValue = retVal;
                m64BitsValue = retVal64;

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception)
            {                
            }
        }

        //-------------------------------------------------------------------------------
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The dialog returns DialogResult.Cancel because the designer assigns that result to
            // this button.
            this.Close();
        }
    }
}
