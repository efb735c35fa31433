/*
 * Handles keyboard, combo-box and focus-leave events for the main form's editors, and disposes the
 * form's components. Each handler casts its sender to the expected control type and dispatches on
 * the control's Name. The combo handlers turn the chosen text into its position in a string list
 * and store it in a mainData item, marking it changed and turning the text red. The focus-leave
 * handler restores a text box from the last read value, but only while its item is not marked
 * changed. Key-down handlers only set the shared filter flag.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace Configuratore_TALDENIA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Key-down handler for fields that accept any key: it clears the filter flag on every
        /// press and does nothing else.
        /// </summary>
        private void EditEventDownNoFilter(object sender, KeyEventArgs e)
        {
            this.filter = false;
        }
        /// <summary>
        /// Key-down handler for fields that take a restricted key set. It sets this.filter to true
        /// only when the sender is a TextBox and the key is none of D0–D9, NumPad0–NumPad9,
        /// OemMinus, Subtract, Add, Oemplus, Back, Oemcomma or Cancel. For any other key, or any
        /// sender that is not a TextBox, the flag stays false.
        /// </summary>
        private void EditEventDownFilter(object sender, KeyEventArgs e)
        {
            // The flag is cleared first, so a permitted key, or a non-TextBox sender, never leaves
            // a true value from an earlier key press.
            this.filter = false;
            // First gate: the sender must be a TextBox, and the key must be neither a top-row
            // digit, a keypad digit, OemMinus nor Subtract. Any of those keys ends the method with
            // filter false.
            if (((((((sender is TextBox) && (e.KeyCode != Keys.D0)) && ((e.KeyCode != Keys.D1) && (e.KeyCode != Keys.D2))) &&
                ((((e.KeyCode != Keys.D3) && (e.KeyCode != Keys.D4)) && ((e.KeyCode != Keys.D5) && (e.KeyCode != Keys.D6)))) &&
                (((e.KeyCode != Keys.D7) && (e.KeyCode != Keys.D8)) && (e.KeyCode != Keys.D9))) && (((e.KeyCode != Keys.NumPad0) &&
                (e.KeyCode != Keys.NumPad1)) && ((e.KeyCode != Keys.NumPad2) && (e.KeyCode != Keys.NumPad3)))) &&
                ((((e.KeyCode != Keys.NumPad4) && (e.KeyCode != Keys.NumPad5)) && ((e.KeyCode != Keys.NumPad6) &&
                (e.KeyCode != Keys.NumPad7))) && (((e.KeyCode != Keys.NumPad8) && (e.KeyCode != Keys.NumPad9)) &&
                ((e.KeyCode != Keys.OemMinus) && (e.KeyCode != Keys.Subtract))))))
            {
                // Second gate: it repeats the digit checks and adds Add, Oemplus, Back, Oemcomma
                // and Cancel. Only the keys newly added here can change the outcome, since the
                // digits were already rejected above.
                if (((((((e.KeyCode != Keys.Add) && (e.KeyCode != Keys.Oemplus)) && ((e.KeyCode != Keys.Back) &&
                    (e.KeyCode != Keys.Oemcomma))) && ((e.KeyCode != Keys.Cancel) && (e.KeyCode != Keys.D0))) && ((e.KeyCode != Keys.D1) &&
                    (e.KeyCode != Keys.D2))) && (((e.KeyCode != Keys.D3) && (e.KeyCode != Keys.D4)) && ((e.KeyCode != Keys.D5) &&
                    (e.KeyCode != Keys.D6)))) && ((((e.KeyCode != Keys.D7) && (e.KeyCode != Keys.D8)) && ((e.KeyCode != Keys.D9) &&
                    (e.KeyCode != Keys.NumPad0))) && (((e.KeyCode != Keys.NumPad1) && (e.KeyCode != Keys.NumPad2)) &&
                    ((e.KeyCode != Keys.NumPad3) && (e.KeyCode != Keys.NumPad4)))))
                {
                    // Third gate: it repeats the remaining keypad, sign, backspace, comma and
                    // Cancel checks. All three gates must pass for the flag to be set.
                    if (((((e.KeyCode != Keys.NumPad5) && (e.KeyCode != Keys.NumPad6)) && ((e.KeyCode != Keys.NumPad7) &&
                        (e.KeyCode != Keys.NumPad8))) && (((e.KeyCode != Keys.NumPad9) && (e.KeyCode != Keys.OemMinus)) &&
                        ((e.KeyCode != Keys.Subtract) && (e.KeyCode != Keys.Add)))) && (((e.KeyCode != Keys.Oemplus) && (e.KeyCode != Keys.Back)) &&
                        ((e.KeyCode != Keys.Oemcomma) && (e.KeyCode != Keys.Cancel))))
                    {
                        // Reached only for a key outside the permitted set. For example, pressing
                        // A in a text box gets here, while pressing 5, Back or the comma key does
                        // not.
                        this.filter = true;
                    }
                }
            }
        }

        /// <summary>
        /// Maps the text of a curve combo box to its index in this.curve and stores it in item 8 of
        /// the matching DacN array. For example, with curve holding "A", "B", "C", choosing "C"
        /// stores 2 in DacN[8].valAttuale and sets DacN[8].changed.
        /// </summary>
        private void cbIdxChangeCurva(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the handler is attached to anything but a
            // ComboBox.
            ComboBox cb = (ComboBox)sender;
            // The index counts every list entry, null ones included. It therefore matches the
            // entry's array position, not its position among the non-null entries.
            short posizione = 0;
            foreach (string str in this.curve)
            {
                // Null entries never match, but they still advance the index. When the same text
                // appears more than once, the first occurrence wins.
                if ((str != null) && (cb.Text == str))
                {
                    // Only the eight cbCurvaDACn names write to mainData. A combo with any other
                    // name still gets red text below, but no item is changed.
                    switch (cb.Name)
                    {
                        case "cbCurvaDAC1":
                            this.mainData.Dac1[8].changed = true;
                            this.mainData.Dac1[8].valAttuale = posizione;
                            break;

                        case "cbCurvaDAC2":
                            this.mainData.Dac2[8].changed = true;
                            this.mainData.Dac2[8].valAttuale = posizione;
                            break;

                        case "cbCurvaDAC3":
                            this.mainData.Dac3[8].changed = true;
                            this.mainData.Dac3[8].valAttuale = posizione;
                            break;

                        case "cbCurvaDAC4":
                            this.mainData.Dac4[8].changed = true;
                            this.mainData.Dac4[8].valAttuale = posizione;
                            break;

                        case "cbCurvaDAC5":
                            this.mainData.Dac5[8].changed = true;
                            this.mainData.Dac5[8].valAttuale = posizione;
                            break;

                        case "cbCurvaDAC6":
                            this.mainData.Dac6[8].changed = true;
                            this.mainData.Dac6[8].valAttuale = posizione;
                            break;

                        case "cbCurvaDAC7":
                            this.mainData.Dac7[8].changed = true;
                            this.mainData.Dac7[8].valAttuale = posizione;
                            break;

                        case "cbCurvaDAC8":
                            this.mainData.Dac8[8].changed = true;
                            this.mainData.Dac8[8].valAttuale = posizione;
                            break;
                    }
                    // Red text marks the combo as edited. It is set only on a match, after any
                    // store into mainData.
                    cb.ForeColor = Color.Red;
                    // Returning here skips the fallback below, so a matched text is never
                    // overwritten.
                    return;
                }
                // The increment is done in int and cast back to short. A list longer than
                // short.MaxValue entries would wrap to negative indices.
                posizione = (short)(posizione + 1);
            }
            // No entry matched, for example after typed free text: the combo is reset to the first
            // curve, and mainData and the text colour stay as they were. An empty list makes this
            // index throw.
            cb.Text = this.curve[0];
        }

        /// <summary>
        /// Same position lookup as cbIdxChangeCurva, but against this.Insert. Only a combo named
        /// cbInserzione writes the result, into Inserzione[0].
        /// </summary>
        private void cbIdxChangeInserzione(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            short posizione = 0;
            // As in the curve handler, the index advances for null entries too, so it equals the
            // array position of the matched text.
            foreach (string str in this.Insert)
            {
                // The first non-null entry equal to the combo text decides the index, and later
                // duplicates are never reached.
                if ((str != null) && (cb.Text == str))
                {
                    // The name is copied and null-checked before the comparison. A null Name
                    // therefore skips the store but still reaches the red-text step.
                    string name = cb.Name;
                    if (name != null)
                    {
                        // Any other name only gets the red text.
                        if (name == "cbInserzione")
                        {
                            this.mainData.Inserzione[0].changed = true;
                            this.mainData.Inserzione[0].valAttuale = posizione;
                        }
                    }
                    cb.ForeColor = Color.Red;
                    return;
                }
                // The index is bumped after each non-matching entry, including null ones, and cast
                // back to short.
                posizione = (short)(posizione + 1);
            }
            // An unmatched text is reverted to the first insertion entry, and Inserzione[0] keeps
            // its previous value and changed flag.
            cb.Text = this.Insert[0];
        }

        /// <summary>
        /// Shared handler for combos that index this.descrizioni: the eight input selectors and the
        /// serial baud-rate, parity and stop-bit combos. The matched position goes to item 0 of the
        /// matching array, minus a fixed offset for the serial combos.
        /// </summary>
        private void cbIdxChange(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            short posizione = 0;
            // Every combo wired here searches the same descrizioni list, so positions are counted
            // from the start of that whole list.
            foreach (string str in this.descrizioni)
            {
                if ((str != null) && (cb.Text == str))
                {
                    // The switch picks the target item by control name. A name not listed only
                    // gets the red text.
                    switch (cb.Name)
                    {
                        // Input selectors store the raw list position. For example, a match at
                        // position 3 on cbIngressiDac1 writes 3 to Dac1[0].valAttuale.
                        case "cbIngressiDac1":
                            this.mainData.Dac1[0].changed = true;
                            this.mainData.Dac1[0].valAttuale = posizione;
                            break;

                        case "cbIngressiDac2":
                            this.mainData.Dac2[0].changed = true;
                            this.mainData.Dac2[0].valAttuale = posizione;
                            break;

                        case "cbIngressiDac3":
                            this.mainData.Dac3[0].changed = true;
                            this.mainData.Dac3[0].valAttuale = posizione;
                            break;

                        case "cbIngressiDac4":
                            this.mainData.Dac4[0].changed = true;
                            this.mainData.Dac4[0].valAttuale = posizione;
                            break;

                        case "cbIngressiDac5":
                            this.mainData.Dac5[0].changed = true;
                            this.mainData.Dac5[0].valAttuale = posizione;
                            break;

                        case "cbIngressiDac6":
                            this.mainData.Dac6[0].changed = true;
                            this.mainData.Dac6[0].valAttuale = posizione;
                            break;

                        case "cbIngressiDac7":
                            this.mainData.Dac7[0].changed = true;
                            this.mainData.Dac7[0].valAttuale = posizione;
                            break;

                        case "cbIngressiDac8":
                            this.mainData.Dac8[0].changed = true;
                            this.mainData.Dac8[0].valAttuale = posizione;
                            break;

                        case "cbBaudrate1":
                            this.mainData.SerBaudrate[0].changed = true;
                            // The stored value is the list position minus 70. A match at position
                            // 72 stores 2, and a match below position 70 would store a negative
                            // value.
                            this.mainData.SerBaudrate[0].valAttuale = (short)(posizione - 70);
                            break;

                        case "cbParity1":
                            this.mainData.SerParity[0].changed = true;
                            // The offset is 0x4b, which is 75. A match at position 77 stores 2.
                            this.mainData.SerParity[0].valAttuale = (short)(posizione - 0x4b);
                            break;

                        case "cbBitStop1":
                            this.mainData.SerStop[0].changed = true;
                            // The offset is 0x49, which is 73. A match at position 74 stores 1.
                            this.mainData.SerStop[0].valAttuale = (short)(posizione - 0x49);
                            break;
                    }
                    cb.ForeColor = Color.Red;
                    return;
                }
                posizione = (short)(posizione + 1);
            }
            // Unmatched text falls back to the first description. The target item's value and
            // changed flag are left untouched, and the text colour is not changed.
            cb.Text = this.descrizioni[0];
        }

        /// <summary>
        /// Focus-leave handler for the numeric and text fields. If the field's mainData item is not
        /// marked changed, it zeroes valAttuale and rewrites the box from valoreLettura, discarding
        /// any unconfirmed typing. If the item is marked changed, the edited text stays.
        /// </summary>
        private void focusLeaveText(object sender, EventArgs e)
        {
            // The cast throws if the handler is attached to a control other than a TextBox.
            TextBox tb = (TextBox)sender;
            string name = tb.Name;
            // A control without a name cannot be matched to any item, so it is left alone.
            if (name == null)
            {
                return;
            }
            // The first field, txtValMinDac1, is tested by negation. Its restore is in the else
            // branch at the end of the method, and every other name is checked inside this block.
            if (!(name == "txtValMinDac1"))
            {
                // Each branch follows the same pattern: find the field by name, check the changed
                // flag of its item, restore it if not changed, then return so no later name is
                // tested.
                if (name == "txtValMinDac2")
                {
                    // changed is the only test. A value the user has committed is kept on leave,
                    // and only unconfirmed text is replaced.
                    if (!this.mainData.Dac2[1].changed)
                    {
                        // Clearing valAttuale means no pending value is left for this item when
                        // the box shows the read value again.
                        this.mainData.Dac2[1].valAttuale = 0;
                        // Minimum and maximum values are shown through
                        // convertitoreFiltroMoltiplicativo, unlike the full-scale and calibration
                        // fields below, which use the plain number.
                        tb.Text = this.convertitoreFiltroMoltiplicativo(this.mainData.Dac2[1].valoreLettura);
                    }
                    return;
                }
                if (name == "txtValMinDac3")
                {
                    if (!this.mainData.Dac3[1].changed)
                    {
                        this.mainData.Dac3[1].valAttuale = 0;
                        tb.Text = this.convertitoreFiltroMoltiplicativo(this.mainData.Dac3[1].valoreLettura);
                    }
                    return;
                }
                if (name == "txtValMinDac4")
                {
                    if (!this.mainData.Dac4[1].changed)
                    {
                        this.mainData.Dac4[1].valAttuale = 0;
                        tb.Text = this.convertitoreFiltroMoltiplicativo(this.mainData.Dac4[1].valoreLettura);
                    }
                    return;
                }
                if (name == "txtValMinDac5")
                {
                    if (!this.mainData.Dac5[1].changed)
                    {
                        this.mainData.Dac5[1].valAttuale = 0;
                        tb.Text = this.convertitoreFiltroMoltiplicativo(this.mainData.Dac5[1].valoreLettura);
                    }
                    return;
                }
                if (name == "txtValMinDac6")
                {
                    if (!this.mainData.Dac6[1].changed)
                    {
                        this.mainData.Dac6[1].valAttuale = 0;
                        tb.Text = this.convertitoreFiltroMoltiplicativo(this.mainData.Dac6[1].valoreLettura);
                    }
                    return;
                }
                if (name == "txtValMinDac7")
                {
                    if (!this.mainData.Dac7[1].changed)
                    {
                        this.mainData.Dac7[1].valAttuale = 0;
                        tb.Text = this.convertitoreFiltroMoltiplicativo(this.mainData.Dac7[1].valoreLettura);
                    }
                    return;
                }
                if (name == "txtValMinDac8")
                {
                    if (!this.mainData.Dac8[1].changed)
                    {
                        this.mainData.Dac8[1].valAttuale = 0;
                        tb.Text = this.convertitoreFiltroMoltiplicativo(this.mainData.Dac8[1].valoreLettura);
                    }
                    return;
                }
                // Maximum values use item 2 of each DacN array, and minimum values use item 1.
                if (name == "txtValMaxDac1")
                {
                    if (!this.mainData.Dac1[2].changed)
                    {
                        this.mainData.Dac1[2].valAttuale = 0;
                        tb.Text = this.convertitoreFiltroMoltiplicativo(this.mainData.Dac1[2].valoreLettura);
                    }
                    return;
                }
                if (name == "txtValMaxDac2")
                {
                    if (!this.mainData.Dac2[2].changed)
                    {
                        this.mainData.Dac2[2].valAttuale = 0;
                        tb.Text = this.convertitoreFiltroMoltiplicativo(this.mainData.Dac2[2].valoreLettura);
                    }
                    return;
                }
                if (name == "txtValMaxDac3")
                {
                    if (!this.mainData.Dac3[2].changed)
                    {
                        this.mainData.Dac3[2].valAttuale = 0;
                        tb.Text = this.convertitoreFiltroMoltiplicativo(this.mainData.Dac3[2].valoreLettura);
                    }
                    return;
                }
                if (name == "txtValMaxDac4")
                {
                    if (!this.mainData.Dac4[2].changed)
                    {
                        this.mainData.Dac4[2].valAttuale = 0;
                        tb.Text = this.convertitoreFiltroMoltiplicativo(this.mainData.Dac4[2].valoreLettura);
                    }
                    return;
                }
                if (name == "txtValMaxDac5")
                {
                    if (!this.mainData.Dac5[2].changed)
                    {
                        this.mainData.Dac5[2].valAttuale = 0;
                        tb.Text = this.convertitoreFiltroMoltiplicativo(this.mainData.Dac5[2].valoreLettura);
                    }
                    return;
                }
                if (name == "txtValMaxDac6")
                {
                    if (!this.mainData.Dac6[2].changed)
                    {
                        this.mainData.Dac6[2].valAttuale = 0;
                        tb.Text = this.convertitoreFiltroMoltiplicativo(this.mainData.Dac6[2].valoreLettura);
                    }
                    return;
                }
                if (name == "txtValMaxDac7")
                {
                    if (!this.mainData.Dac7[2].changed)
                    {
                        this.mainData.Dac7[2].valAttuale = 0;
                        tb.Text = this.convertitoreFiltroMoltiplicativo(this.mainData.Dac7[2].valoreLettura);
                    }
                    return;
                }
                if (name == "txtValMaxDac8")
                {
                    if (!this.mainData.Dac8[2].changed)
                    {
                        this.mainData.Dac8[2].valAttuale = 0;
                        tb.Text = this.convertitoreFiltroMoltiplicativo(this.mainData.Dac8[2].valoreLettura);
                    }
                    return;
                }
                // Full-scale minimum outputs use item 3 and are displayed with plain ToString,
                // without the converter used for minimum and maximum values.
                if (name == "txtFsMinOutDac1")
                {
                    if (!this.mainData.Dac1[3].changed)
                    {
                        this.mainData.Dac1[3].valAttuale = 0;
                        tb.Text = this.mainData.Dac1[3].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtFsMinOutDac2")
                {
                    if (!this.mainData.Dac2[3].changed)
                    {
                        this.mainData.Dac2[3].valAttuale = 0;
                        tb.Text = this.mainData.Dac2[3].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtFsMinOutDac3")
                {
                    if (!this.mainData.Dac3[3].changed)
                    {
                        this.mainData.Dac3[3].valAttuale = 0;
                        tb.Text = this.mainData.Dac3[3].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtFsMinOutDac4")
                {
                    if (!this.mainData.Dac4[3].changed)
                    {
                        this.mainData.Dac4[3].valAttuale = 0;
                        tb.Text = this.mainData.Dac4[3].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtFsMinOutDac5")
                {
                    if (!this.mainData.Dac5[3].changed)
                    {
                        this.mainData.Dac5[3].valAttuale = 0;
                        tb.Text = this.mainData.Dac5[3].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtFsMinOutDac6")
                {
                    if (!this.mainData.Dac6[3].changed)
                    {
                        this.mainData.Dac6[3].valAttuale = 0;
                        tb.Text = this.mainData.Dac6[3].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtFsMinOutDac7")
                {
                    if (!this.mainData.Dac7[3].changed)
                    {
                        this.mainData.Dac7[3].valAttuale = 0;
                        tb.Text = this.mainData.Dac7[3].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtFsMinOutDac8")
                {
                    if (!this.mainData.Dac8[3].changed)
                    {
                        this.mainData.Dac8[3].valAttuale = 0;
                        tb.Text = this.mainData.Dac8[3].valoreLettura.ToString();
                    }
                    return;
                }
                // Full-scale maximum outputs use item 4, shown the same way as item 3.
                if (name == "txtFsMaxOutDac1")
                {
                    if (!this.mainData.Dac1[4].changed)
                    {
                        this.mainData.Dac1[4].valAttuale = 0;
                        tb.Text = this.mainData.Dac1[4].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtFsMaxOutDac2")
                {
                    if (!this.mainData.Dac2[4].changed)
                    {
                        this.mainData.Dac2[4].valAttuale = 0;
                        tb.Text = this.mainData.Dac2[4].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtFsMaxOutDac3")
                {
                    if (!this.mainData.Dac3[4].changed)
                    {
                        this.mainData.Dac3[4].valAttuale = 0;
                        tb.Text = this.mainData.Dac3[4].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtFsMaxOutDac4")
                {
                    if (!this.mainData.Dac4[4].changed)
                    {
                        this.mainData.Dac4[4].valAttuale = 0;
                        tb.Text = this.mainData.Dac4[4].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtFsMaxOutDac5")
                {
                    if (!this.mainData.Dac5[4].changed)
                    {
                        this.mainData.Dac5[4].valAttuale = 0;
                        tb.Text = this.mainData.Dac5[4].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtFsMaxOutDac6")
                {
                    if (!this.mainData.Dac6[4].changed)
                    {
                        this.mainData.Dac6[4].valAttuale = 0;
                        tb.Text = this.mainData.Dac6[4].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtFsMaxOutDac7")
                {
                    if (!this.mainData.Dac7[4].changed)
                    {
                        this.mainData.Dac7[4].valAttuale = 0;
                        tb.Text = this.mainData.Dac7[4].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtFsMaxOutDac8")
                {
                    if (!this.mainData.Dac8[4].changed)
                    {
                        this.mainData.Dac8[4].valAttuale = 0;
                        tb.Text = this.mainData.Dac8[4].valoreLettura.ToString();
                    }
                    return;
                }
                // Calibration minimum outputs use item 5 of each DacN array.
                if (name == "txtTaratminOutDac1")
                {
                    if (!this.mainData.Dac1[5].changed)
                    {
                        this.mainData.Dac1[5].valAttuale = 0;
                        tb.Text = this.mainData.Dac1[5].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtTaratminOutDac2")
                {
                    if (!this.mainData.Dac2[5].changed)
                    {
                        this.mainData.Dac2[5].valAttuale = 0;
                        tb.Text = this.mainData.Dac2[5].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtTaratminOutDac3")
                {
                    if (!this.mainData.Dac3[5].changed)
                    {
                        this.mainData.Dac3[5].valAttuale = 0;
                        tb.Text = this.mainData.Dac3[5].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtTaratminOutDac4")
                {
                    if (!this.mainData.Dac4[5].changed)
                    {
                        this.mainData.Dac4[5].valAttuale = 0;
                        tb.Text = this.mainData.Dac4[5].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtTaratminOutDac5")
                {
                    if (!this.mainData.Dac5[5].changed)
                    {
                        this.mainData.Dac5[5].valAttuale = 0;
                        tb.Text = this.mainData.Dac5[5].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtTaratminOutDac6")
                {
                    if (!this.mainData.Dac6[5].changed)
                    {
                        this.mainData.Dac6[5].valAttuale = 0;
                        tb.Text = this.mainData.Dac6[5].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtTaratminOutDac7")
                {
                    if (!this.mainData.Dac7[5].changed)
                    {
                        this.mainData.Dac7[5].valAttuale = 0;
                        tb.Text = this.mainData.Dac7[5].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtTaratminOutDac8")
                {
                    if (!this.mainData.Dac8[5].changed)
                    {
                        this.mainData.Dac8[5].valAttuale = 0;
                        tb.Text = this.mainData.Dac8[5].valoreLettura.ToString();
                    }
                    return;
                }
                // Calibration maximum outputs use item 6 of each DacN array.
                if (name == "txtTaratmaxOutDac1")
                {
                    if (!this.mainData.Dac1[6].changed)
                    {
                        this.mainData.Dac1[6].valAttuale = 0;
                        tb.Text = this.mainData.Dac1[6].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtTaratmaxOutDac2")
                {
                    if (!this.mainData.Dac2[6].changed)
                    {
                        this.mainData.Dac2[6].valAttuale = 0;
                        tb.Text = this.mainData.Dac2[6].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtTaratmaxOutDac3")
                {
                    if (!this.mainData.Dac3[6].changed)
                    {
                        this.mainData.Dac3[6].valAttuale = 0;
                        tb.Text = this.mainData.Dac3[6].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtTaratmaxOutDac4")
                {
                    if (!this.mainData.Dac4[6].changed)
                    {
                        this.mainData.Dac4[6].valAttuale = 0;
                        tb.Text = this.mainData.Dac4[6].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtTaratmaxOutDac5")
                {
                    if (!this.mainData.Dac5[6].changed)
                    {
                        this.mainData.Dac5[6].valAttuale = 0;
                        tb.Text = this.mainData.Dac5[6].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtTaratmaxOutDac6")
                {
                    if (!this.mainData.Dac6[6].changed)
                    {
                        this.mainData.Dac6[6].valAttuale = 0;
                        tb.Text = this.mainData.Dac6[6].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtTaratmaxOutDac7")
                {
                    if (!this.mainData.Dac7[6].changed)
                    {
                        this.mainData.Dac7[6].valAttuale = 0;
                        tb.Text = this.mainData.Dac7[6].valoreLettura.ToString();
                    }
                    return;
                }
                if (name == "txtTaratmaxOutDac8")
                {
                    if (!this.mainData.Dac8[6].changed)
                    {
                        this.mainData.Dac8[6].valAttuale = 0;
                        tb.Text = this.mainData.Dac8[6].valoreLettura.ToString();
                    }
                    return;
                }
                // The Modbus address is a single item, AddModbus[0], shown as its plain read
                // value.
                if (name == "tbModbusAdd")
                {
                    if (!this.mainData.AddModbus[0].changed)
                    {
                        this.mainData.AddModbus[0].valAttuale = 0;
                        tb.Text = this.mainData.AddModbus[0].valoreLettura.ToString();
                    }
                    return;
                }
                // Kv is held in two items and shown as the first, a comma, then the second with
                // four digits. For example, reads of 12 and 5 display "12,0005". Only
                // Kv[0].changed decides whether both parts are restored.
                if (name == "txtKv")
                {
                    if (!this.mainData.Kv[0].changed)
                    {
                        this.mainData.Kv[0].valAttuale = 0;
                        this.mainData.Kv[1].valAttuale = 0;
                        // The cast to UInt16 shows the integer part as unsigned, wrapping into
                        // 0..65535, so a read of -1 would display as 65535. The format "0000" pads
                        // to at least four digits but does not cut longer values, so 12345 stays
                        // 12345.
                        tb.Text = ((UInt16)this.mainData.Kv[0].valoreLettura).ToString() + "," + this.mainData.Kv[1].valoreLettura.ToString("0000");
                    }
                    return;
                }
                // Ki uses the same two-item layout as Kv. Only Ki[0].changed decides whether both
                // Ki[0] and Ki[1] are zeroed and the text rebuilt.
                if (name == "txtKi")
                {
                    if (!this.mainData.Ki[0].changed)
                    {
                        this.mainData.Ki[0].valAttuale = 0;
                        this.mainData.Ki[1].valAttuale = 0;
                        tb.Text = ((UInt16)this.mainData.Ki[0].valoreLettura).ToString() + "," + this.mainData.Ki[1].valoreLettura.ToString("0000");
                    }
                    return;
                }
                // The serial-number field is restored only while Matricola[0] is not marked
                // changed. Changes to later items alone do not block the restore.
                if (((name == "tbMatricola") && !this.mainData.Matricola[0].changed))
                {
                    // Every Matricola item has its pending value zeroed, not just the first. The
                    // loop runs over the whole collection but writes by index.
                    int i = 0;
                    foreach (dataStruct voce in this.mainData.Matricola)
                    {
                        this.mainData.Matricola[i].valAttuale = 0;
                        i++;
                    }
                    // Twenty items are unpacked, two characters each, into exactly 40 characters.
                    // Matricola must hold at least 20 items, or the indexing below throws.
                    char[] testoMatricola = new char[40];
                    int index = 0;
                    int count = 0;
                    // Each item holds two characters, high byte first. For example, a read value
                    // of 0x3031 yields '0' then '1'. The cast to ushort binds before the shift, so
                    // the shift works on the 16-bit value.
                    testoMatricola[index++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
                    // The mask keeps the low byte as the second character. Both results are in
                    // 0..255, which Convert.ToChar accepts.
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura >> 8);
                    testoMatricola[index++] = Convert.ToChar((ushort)this.mainData.Matricola[count].valoreLettura & 0xff);
                    count++;
                    // count is reused as the write index for the cleanup pass, so it must be reset
                    // after the unpacking.
                    count = 0;
                    // Any character below a space, or above '}', is replaced by a space. Zero
                    // bytes from unused items become blanks, and '~', DEL and all values from 0x80
                    // up are blanked too.
                    foreach (char ch in testoMatricola)
                    {
                        if (ch < ' ')
                        {
                            testoMatricola[count] = ' ';
                        }
                        else if (ch > '}')
                        {
                            testoMatricola[count] = ' ';
                        }
                        count++;
                    }
                    // The string is always 40 characters long. Trailing blanks are not trimmed.
                    string str = new string(testoMatricola);
                    // The result is written to tbMatricola directly, not through tb. Only the
                    // tbMatricola name leads here, so both refer to the same box.
                    this.tbMatricola.Text = str;
                }
            }
            else if (!this.mainData.Dac1[1].changed)
            {
                this.mainData.Dac1[1].valAttuale = 0;
                tb.Text = this.convertitoreFiltroMoltiplicativo(this.mainData.Dac1[1].valoreLettura);
            }
        }

        private void label27_Click(object sender, EventArgs e)
        {
        }

        private void tbModbusAdd_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Standard form disposal. The components container is disposed only on an explicit Dispose
        /// call (disposing is true) and when it exists, and the base class then releases the form
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
