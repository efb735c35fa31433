/*
 * Handles the Enter key in the form's edit boxes: the box's Name picks a target entry in mainData,
 * the text is parsed, and the result is written to that entry's valAttuale with its changed flag
 * raised. Each of eight DAC channels uses entries 1 to 7 of its own array: min and max values, FS
 * min and FS max outputs computed by confFsMin and confFsMax from sibling entries, two Tarat
 * entries, and Tipo. Alongside these are the Modbus address, the Kv and Ki gains (each an integer
 * register plus a four-digit decimal register), and a serial number packed two characters per
 * entry. After a successful edit the text is rewritten in normalised form and the box turns red. A
 * failed parse returns at once and stores nothing. Keys other than Enter are swallowed while the
 * filter field is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace Configuratore_TALDENIA
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// KeyPress handler shared by the edit boxes. The switch on the control's Name is the only
		/// link between a box and its register, so a box whose Name matches no case stores nothing
		/// but still turns red. Every early return (bad number, serial number not enabled) skips
		/// the red colouring, so a box left in its old colour after Enter was not stored.
		/// </summary>
		private void EditEventEnterPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// KeyPress reports Enter as '\r'. On this path e.Handled is left false, unlike in the
			// else branch.
			if (e.KeyChar == '\r')
			{
				// The direct cast throws InvalidCastException if this handler is ever attached to
				// a control that is not a TextBox.
				System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox)sender;
				// These locals are declared at method level because all switch sections share one
				// scope in C#. Each section assigns a local before reading it.
				int ixVal;
				Int64 fun;
				int c;
				string[] p;
				String lab;
				UInt16 x, y;
				string[] p1;
				UInt16 x1, y1;
				char[] cCar;
				int ix, s;
				lab = tb.Name;
				// Case labels must match the designer names exactly, including letter case.
				switch (lab)
				{
					// Min value boxes write entry 1 of each DAC array; max value boxes below write
					// entry 2. The text is parsed as Int64. Empty text, non-integer text or a
					// value outside the Int64 range throws, and the catch returns with the data,
					// the changed flag and the colour untouched.
					case "txtValMinDac1":
						try
						{
							// Convert.ToInt64 accepts surrounding white space and a leading sign
							// but no decimal separator, so "1.5" or "1,5" cancels the edit.
							fun = Convert.ToInt64(tb.Text);
						} catch {
							return;
						}
						// The flag is raised only after parsing has succeeded, so a rejected edit
						// leaves both the flag and the stored value as they were.
						mainData.Dac1[1].changed = true;
						mainData.Dac1[1].valAttuale = FiltroMoltiplicativo(fun);
						// The box is refilled from the parsed number, not from the
						// FiltroMoltiplicativo result, so " 007" is shown as "7".
						tb.Text = fun.ToString();
						break;
					case "txtValMinDac2":
						try
						{
							fun = Convert.ToInt64(tb.Text);
						} catch {
							return;
						}
						mainData.Dac2[1].changed = true;
						mainData.Dac2[1].valAttuale = FiltroMoltiplicativo(fun);
						tb.Text = fun.ToString();
						break;
					case "txtValMinDac3":
						try
						{
							fun = Convert.ToInt64(tb.Text);
						} catch {
							return;
						}
						mainData.Dac3[1].changed = true;
						mainData.Dac3[1].valAttuale = FiltroMoltiplicativo(fun);
						tb.Text = fun.ToString();
						break;
					case "txtValMinDac4":
						try
						{
							fun = Convert.ToInt64(tb.Text);
						} catch {
							return;
						}
						mainData.Dac4[1].changed = true;
						mainData.Dac4[1].valAttuale = FiltroMoltiplicativo(fun);
						tb.Text = fun.ToString();
						break;
					case "txtValMinDac5":
						try
						{
							fun = Convert.ToInt64(tb.Text);
						} catch {
							return;
						}
						mainData.Dac5[1].changed = true;
						mainData.Dac5[1].valAttuale = FiltroMoltiplicativo(fun);
						tb.Text = fun.ToString();
						break;
					case "txtValMinDac6":
						try
						{
							fun = Convert.ToInt64(tb.Text);
						} catch {
							return;
						}
						mainData.Dac6[1].changed = true;
						mainData.Dac6[1].valAttuale = FiltroMoltiplicativo(fun);
						tb.Text = fun.ToString();
						break;
					case "txtValMinDac7":
						try
						{
							fun = Convert.ToInt64(tb.Text);
						} catch {
							return;
						}
						mainData.Dac7[1].changed = true;
						mainData.Dac7[1].valAttuale = FiltroMoltiplicativo(fun);
						tb.Text = fun.ToString();
						break;
					case "txtValMinDac8":
						try
						{
							fun = Convert.ToInt64(tb.Text);
						} catch {
							return;
						}
						mainData.Dac8[1].changed = true;
						mainData.Dac8[1].valAttuale = FiltroMoltiplicativo(fun);
						tb.Text = fun.ToString();
						break;
					// Max value boxes follow the same steps as the min boxes above, writing entry
					// 2 of the matching DAC array.
					case "txtValMaxDac1":
						try
						{
							fun = Convert.ToInt64(tb.Text);
						} catch {
							return;
						}
						mainData.Dac1[2].changed = true;
						mainData.Dac1[2].valAttuale = FiltroMoltiplicativo(fun);
						tb.Text = fun.ToString();
						break;
					case "txtValMaxDac2":
						try
						{
							fun = Convert.ToInt64(tb.Text);
						} catch {
							return;
						}
						mainData.Dac2[2].changed = true;
						mainData.Dac2[2].valAttuale = FiltroMoltiplicativo(fun);
						tb.Text = fun.ToString();
						break;
					case "txtValMaxDac3":
						try
						{
							fun = Convert.ToInt64(tb.Text);
						} catch {
							return;
						}
						mainData.Dac3[2].changed = true;
						mainData.Dac3[2].valAttuale = FiltroMoltiplicativo(fun);
						tb.Text = fun.ToString();
						break;
					case "txtValMaxDac4":
						try
						{
							fun = Convert.ToInt64(tb.Text);
						} catch {
							return;
						}
						mainData.Dac4[2].changed = true;
						mainData.Dac4[2].valAttuale = FiltroMoltiplicativo(fun);
						tb.Text = fun.ToString();
						break;
					case "txtValMaxDac5":
						try
						{
							fun = Convert.ToInt64(tb.Text);
						} catch {
							return;
						}
						mainData.Dac5[2].changed = true;
						mainData.Dac5[2].valAttuale = FiltroMoltiplicativo(fun);
						tb.Text = fun.ToString();
						break;
					case "txtValMaxDac6":
						try
						{
							fun = Convert.ToInt64(tb.Text);
						} catch {
							return;
						}
						mainData.Dac6[2].changed = true;
						mainData.Dac6[2].valAttuale = FiltroMoltiplicativo(fun);
						tb.Text = fun.ToString();
						break;
					case "txtValMaxDac7":
						try
						{
							fun = Convert.ToInt64(tb.Text);
						} catch {
							return;
						}
						mainData.Dac7[2].changed = true;
						mainData.Dac7[2].valAttuale = FiltroMoltiplicativo(fun);
						tb.Text = fun.ToString();
						break;
					case "txtValMaxDac8":
						try
						{
							fun = Convert.ToInt64(tb.Text);
						} catch {
							return;
						}
						mainData.Dac8[2].changed = true;
						mainData.Dac8[2].valAttuale = FiltroMoltiplicativo(fun);
						tb.Text = fun.ToString();
						break;
					// FS min boxes write entry 3. confFsMin receives the value together with
					// entries 4 and 5 of the same DAC, which are set by the txtFsMaxOutDac and
					// txtTaratminOutDac boxes. Whatever confFsMin returns is what gets stored.
					case "txtFsMinOutDac1":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac1[3].changed = true;
						// In the default unchecked context, (Int16)ixVal keeps only the low 16
						// bits: 40000 arrives as -25536, and 65537 as 1.
						mainData.Dac1[3].valAttuale = confFsMin((Int16)ixVal, mainData.Dac1[4], mainData.Dac1[5]);
						// Here the text is reloaded from the stored entry, so any adjustment made
						// by confFsMin is what the user sees.
						tb.Text = mainData.Dac1[3].valAttuale.ToString();
						break;
					case "txtFsMinOutDac2":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac2[3].changed = true;
						mainData.Dac2[3].valAttuale = confFsMin((Int16)ixVal, mainData.Dac2[4], mainData.Dac2[5]);
						tb.Text = mainData.Dac2[3].valAttuale.ToString();
						break;
					case "txtFsMinOutDac3":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac3[3].changed = true;
						mainData.Dac3[3].valAttuale = confFsMin((Int16)ixVal, mainData.Dac3[4], mainData.Dac3[5]);
						tb.Text = mainData.Dac3[3].valAttuale.ToString();
						break;
					case "txtFsMinOutDac4":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac4[3].changed = true;
						mainData.Dac4[3].valAttuale = confFsMin((Int16)ixVal, mainData.Dac4[4], mainData.Dac4[5]);
						tb.Text = mainData.Dac4[3].valAttuale.ToString();
						break;
					case "txtFsMinOutDac5":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac5[3].changed = true;
						mainData.Dac5[3].valAttuale = confFsMin((Int16)ixVal, mainData.Dac5[4], mainData.Dac5[5]);
						tb.Text = mainData.Dac5[3].valAttuale.ToString();
						break;
					case "txtFsMinOutDac6":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac6[3].changed = true;
						mainData.Dac6[3].valAttuale = confFsMin((Int16)ixVal, mainData.Dac6[4], mainData.Dac6[5]);
						tb.Text = mainData.Dac6[3].valAttuale.ToString();
						break;
					case "txtFsMinOutDac7":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac7[3].changed = true;
						mainData.Dac7[3].valAttuale = confFsMin((Int16)ixVal, mainData.Dac7[4], mainData.Dac7[5]);
						tb.Text = mainData.Dac7[3].valAttuale.ToString();
						break;
					case "txtFsMinOutDac8":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac8[3].changed = true;
						mainData.Dac8[3].valAttuale = confFsMin((Int16)ixVal, mainData.Dac8[4], mainData.Dac8[5]);
						tb.Text = mainData.Dac8[3].valAttuale.ToString();
						break;
					// FS max boxes write entry 4 through confFsMax, which is given entry 3 (set by
					// the FS min boxes) and entry 6 (set by the txtTaratmaxOutDac boxes).
					// Confirming one of entries 3 and 4 never recomputes the other, so each one is
					// worked out against whatever the other held at that moment.
					case "txtFsMaxOutDac1":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac1[4].changed = true;
						mainData.Dac1[4].valAttuale = confFsMax((Int16)ixVal, mainData.Dac1[3], mainData.Dac1[6]);
						tb.Text = mainData.Dac1[4].valAttuale.ToString();
						break;
					case "txtFsMaxOutDac2":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac2[4].changed = true;
						mainData.Dac2[4].valAttuale = confFsMax((Int16)ixVal, mainData.Dac2[3], mainData.Dac2[6]);
						tb.Text = mainData.Dac2[4].valAttuale.ToString();
						break;
					case "txtFsMaxOutDac3":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac3[4].changed = true;
						mainData.Dac3[4].valAttuale = confFsMax((Int16)ixVal, mainData.Dac3[3], mainData.Dac3[6]);
						tb.Text = mainData.Dac3[4].valAttuale.ToString();
						break;
					case "txtFsMaxOutDac4":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac4[4].changed = true;
						mainData.Dac4[4].valAttuale = confFsMax((Int16)ixVal, mainData.Dac4[3], mainData.Dac4[6]);
						tb.Text = mainData.Dac4[4].valAttuale.ToString();
						break;
					case "txtFsMaxOutDac5":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac5[4].changed = true;
						mainData.Dac5[4].valAttuale = confFsMax((Int16)ixVal, mainData.Dac5[3], mainData.Dac5[6]);
						tb.Text = mainData.Dac5[4].valAttuale.ToString();
						break;
					case "txtFsMaxOutDac6":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac6[4].changed = true;
						mainData.Dac6[4].valAttuale = confFsMax((Int16)ixVal, mainData.Dac6[3], mainData.Dac6[6]);
						tb.Text = mainData.Dac6[4].valAttuale.ToString();
						break;
					case "txtFsMaxOutDac7":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac7[4].changed = true;
						mainData.Dac7[4].valAttuale = confFsMax((Int16)ixVal, mainData.Dac7[3], mainData.Dac7[6]);
						tb.Text = mainData.Dac7[4].valAttuale.ToString();
						break;
					case "txtFsMaxOutDac8":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac8[4].changed = true;
						mainData.Dac8[4].valAttuale = confFsMax((Int16)ixVal, mainData.Dac8[3], mainData.Dac8[6]);
						tb.Text = mainData.Dac8[4].valAttuale.ToString();
						break;
					// txtTaratminOutDac boxes store entry 5 directly, with no range check beyond
					// the Int16 cast. Entry 5 is passed to confFsMin, so a change here reaches
					// that computation only when an FS min box is next confirmed.
					case "txtTaratminOutDac1":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac1[5].changed = true;
						mainData.Dac1[5].valAttuale = (short)ixVal;
						// The text is rebuilt from the parsed integer, so "+12" or " 12" is shown
						// as "12".
						tb.Text = ixVal.ToString();
						break;
					case "txtTaratminOutDac2":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac2[5].changed = true;
						mainData.Dac2[5].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTaratminOutDac3":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac3[5].changed = true;
						mainData.Dac3[5].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTaratminOutDac4":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac4[5].changed = true;
						mainData.Dac4[5].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTaratminOutDac5":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac5[5].changed = true;
						mainData.Dac5[5].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTaratminOutDac6":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac6[5].changed = true;
						mainData.Dac6[5].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTaratminOutDac7":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac7[5].changed = true;
						mainData.Dac7[5].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTaratminOutDac8":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac8[5].changed = true;
						mainData.Dac8[5].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					// txtTaratmaxOutDac boxes store entry 6 the same way. Entry 6 is the one
					// handed to confFsMax, so it affects entry 4 only on the next FS max edit.
					case "txtTaratmaxOutDac1":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac1[6].changed = true;
						mainData.Dac1[6].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTaratmaxOutDac2":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac2[6].changed = true;
						mainData.Dac2[6].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTaratmaxOutDac3":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac3[6].changed = true;
						mainData.Dac3[6].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTaratmaxOutDac4":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac4[6].changed = true;
						mainData.Dac4[6].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTaratmaxOutDac5":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac5[6].changed = true;
						mainData.Dac5[6].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTaratmaxOutDac6":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac6[6].changed = true;
						mainData.Dac6[6].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTaratmaxOutDac7":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac7[6].changed = true;
						mainData.Dac7[6].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTaratmaxOutDac8":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac8[6].changed = true;
						mainData.Dac8[6].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					// txtTipoDac boxes store entry 7 with the same parse-and-cast steps. No set of
					// allowed values is checked here.
					case "txtTipoDac1":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac1[7].changed = true;
						mainData.Dac1[7].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTipoDac2":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac2[7].changed = true;
						mainData.Dac2[7].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTipoDac3":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac3[7].changed = true;
						mainData.Dac3[7].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTipoDac4":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac4[7].changed = true;
						mainData.Dac4[7].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTipoDac5":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac5[7].changed = true;
						mainData.Dac5[7].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTipoDac6":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac6[7].changed = true;
						mainData.Dac6[7].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTipoDac7":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac7[7].changed = true;
						mainData.Dac7[7].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					case "txtTipoDac8":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.Dac8[7].changed = true;
						mainData.Dac8[7].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					// The Modbus address goes into the single entry AddModbus[0], with the same
					// Int32 parse and Int16 cast and no range limit of its own.
					case "tbModbusAdd":
						try
						{
							ixVal = Convert.ToInt32(tb.Text);
						} catch {
							return;
						}
						mainData.AddModbus[0].changed = true;
						mainData.AddModbus[0].valAttuale = (short)ixVal;
						tb.Text = ixVal.ToString();
						break;
					// Kv is typed as "integer,decimal" and stored in two entries: Kv[0] takes the
					// integer part and Kv[1] takes the decimal part as a four-digit fraction.
					case "txtKv":
						// Signs are removed from the box text itself, so the stripped text remains
						// in the box even when the integer parse below fails and the handler
						// returns.
						tb.Text = tb.Text.Replace("+", "");
						tb.Text = tb.Text.Replace("-", "");
						// The comma is the only decimal separator recognised. Text after a second
						// comma is ignored. The plus and minus signs are stripped first, so "-3"
						// is read as 3.
						p = tb.Text.Split(',');
						try
						{
							// An empty integer part, as in ",5" or an empty box, throws here and
							// cancels the edit.
							ixVal = Convert.ToInt32(p[0]);
						} catch {
							return;
						}
						// PER LA PARTE DECIMALE
						try
						{
							// Leading zeros are lost here, so "05" and "5" both become 5; the
							// scaling below counts the digits typed. A missing decimal part (no
							// comma) or one that is not a number becomes 0 instead of cancelling
							// the edit.
							c = Convert.ToInt32(p[1]);
						} catch {
							c = 0;
						}
						// The integer part is limited to 0..50000.
						if (ixVal > 50000)
						{
							ixVal = 50000;
						}
						if (ixVal < 0)
						{
							ixVal = 0;
						}
						// More than four decimal digits, such as "12345", are clamped to 9999
						// rather than rounded.
						if (c > 9999)
						{
							c = 9999;
						}
						if (c < 0)
						{
							c = 0;
						}
						// The decimal part holds four digits: it is multiplied by ten once for
						// each digit fewer than four, so "5" gives 5000 and "05" gives 500. A
						// value of 0 stays 0.
						if (p.Length > 1 && p[1].Length < 4)
						{
							// Trace for "3,25": c = 25 and the length is 2, so two multiplications
							// give 2500, shown as "3,2500".
							c = c * 10;
							if (p[1].Length < 3)
							{
								c = c * 10;
								if (p[1].Length < 2)
								{
									c = c * 10;
								}
							}
						}
						// The integer part can reach 50000, above the Int16 maximum, so the short
						// cast stores the 16-bit pattern: 40000 becomes -25536 in Kv[0]. The
						// decimal part never exceeds 9999 and fits unchanged.
						mainData.Kv[0].valAttuale = (short)ixVal;
						mainData.Kv[1].valAttuale = (short)c;
						mainData.Kv[0].changed = true;
						mainData.Kv[1].changed = true;
						// Reading the entries back as UInt16 undoes that wrap, so -25536 is shown
						// again as 40000. The display is rebuilt from the stored entries, not from
						// the typed text.
						x = (UInt16)mainData.Kv[0].valAttuale;
						y = (UInt16)mainData.Kv[1].valAttuale;
						// The "0000" format restores leading zeros in the decimal part, so "7,5"
						// becomes "7,5000", and "7" alone or "7," becomes "7,0000".
						tb.Text = x.ToString() + "," + y.ToString("0000");
						break;
					// Ki is handled exactly like Kv, using its own locals p1, x1 and y1 and
					// storing into Ki[0] and Ki[1]. The same limits (0..50000 and 0..9999) and the
					// same four-digit scaling apply.
					case "txtKi":
						tb.Text = tb.Text.Replace("+", "");
						tb.Text = tb.Text.Replace("-", "");
						p1 = tb.Text.Split(',');
						try
						{
							ixVal = Convert.ToInt32(p1[0]);
						} catch {
							return;
						}
						// PER LA PARTE DECIMALE
						try
						{
							// As for Kv, a missing or non-numeric decimal part becomes 0 instead
							// of cancelling the edit.
							c = Convert.ToInt32(p1[1]);
						} catch {
							c = 0;
						}
						if (ixVal > 50000)
						{
							ixVal = 50000;
						}
						if (ixVal < 0)
						{
							ixVal = 0;
						}
						if (c > 9999)
						{
							c = 9999;
						}
						if (c < 0)
						{
							c = 0;
						}
						// Example: "0,125" gives c = 125 with length 3, so one multiplication
						// gives 1250, shown as "0,1250".
						if (p1.Length > 1 && p1[1].Length < 4)
						{
							c = c * 10;
							if (p1[1].Length < 3)
							{
								c = c * 10;
								if (p1[1].Length < 2)
								{
									c = c * 10;
								}
							}
						}
						mainData.Ki[0].valAttuale = (short)ixVal;
						mainData.Ki[1].valAttuale = (short)c;
						mainData.Ki[0].changed = true;
						mainData.Ki[1].changed = true;
						x1 = (UInt16)mainData.Ki[0].valAttuale;
						y1 = (UInt16)mainData.Ki[1].valAttuale;
						tb.Text = x1.ToString() + "," + y1.ToString("0000");
						break;
					// The serial-number box packs its text into Matricola[0] through
					// Matricola[19], two characters per entry, 40 characters in all. Unless
					// mainData.serial.matricolaWriteAbil is set, Enter stores nothing and the box
					// keeps its colour.
					case "tbMatricola":
						if (!mainData.serial.matricolaWriteAbil)
						{
							return;
						}
						// The text is read through the tbMatricola field. Characters beyond the
						// 40th are never read.
						cCar = tbMatricola.Text.ToCharArray();
						ix = 0;
						s = 0;
						// Each of the 20 blocks fills one entry: the character at s goes into the
						// high byte and the next one into the low byte. Example: "AB" gives (65 <<
						// 8) + 66 = 16706 in Matricola[0].
						mainData.Matricola[ix].changed = true;
						try
						{
							// Past the end of the text, the index throws IndexOutOfRangeException
							// and the catch writes the pad value instead. s has already been
							// incremented by then, so every later read also lands in a catch.
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							// 8192 is 32 shifted left by 8, which puts the code of a space in the
							// high byte. With the 32 added below, an entry wholly past the end of
							// the text becomes 8224, two spaces.
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							// With an odd-length text, the last character takes the high byte and
							// the low byte is padded with 32, so "ABC" leaves (67 << 8) + 32 =
							// 17184 in Matricola[1].
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						// The blocks differ only in ix. Because each block advances s by exactly
						// two, s equals 2 * ix at the start of every block.
						ix++;
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						// The last block fills Matricola[19] from characters 39 and 40 of the text
						// (s = 38 and 39).
						mainData.Matricola[ix].changed = true;
						try
						{
							mainData.Matricola[ix].valAttuale = (Int16)(cCar[s++] << 8);
						} catch {
							mainData.Matricola[ix].valAttuale = 8192;
						}
						try
						{
							mainData.Matricola[ix].valAttuale += (Int16)cCar[s++];
						} catch {
							mainData.Matricola[ix].valAttuale += 32;
						}
						ix++;
						break;
				}
				// SET COLOR
				tb.ForeColor = Color.Red;
			} else
			{
				// While filter is set, every key other than Enter is marked handled, which stops
				// the TextBox from inserting it. This includes Backspace, which also arrives
				// through KeyPress as '\b'. With filter false, typing passes through normally.
				if (filter)
				{
					e.Handled = true;
				}
			}
		}
	}
}
