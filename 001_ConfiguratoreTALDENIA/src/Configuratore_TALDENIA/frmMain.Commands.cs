/*
 * Runs the main configuration form: it opens a serial port or a TCP socket to the device, starts
 * background threads that read or write the register map held in mainData, and shows the read
 * values in the controls. readAll and writeAll each lock the Read and Write buttons, reset
 * pbLeggiScrivi and raise readSemaforo or writeSemaforo before starting thRead or thSend.
 * UpdateProgressBar_CB and UpdateVideo_CB re-post themselves to the UI thread with BeginInvoke
 * when called from another thread. Both flags are cleared on disconnect and when the form closes.
 * Two helpers convert between a packed 16-bit register format and plain numbers, and confFsMin and
 * confFsMax clamp full-scale edits against neighbouring registers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Net;
using System.Net.Sockets;

namespace Configuratore_TALDENIA
{
	public partial class frmMain : Form
	{
		#region Methods

		/// <summary>
		/// Shows the settings dialog filled with the current serial settings and language; the
		/// three values are copied back and the language reapplied only when the dialog returns OK,
		/// so Cancel leaves the form's state as it was.
		/// </summary>
		private void settings()
		{
			frmSettings f = new frmSettings();
			f.serial = mainData.serial;
			f.Language = selLanguage;
			f.Languages = Languages;
			DialogResult dr = f.ShowDialog();
			if (dr == DialogResult.OK)
			{
				mainData.serial = f.serial;
				selLanguage = f.Language;
				Languages = f.Languages;
				languageSelection(selLanguage);

			}
		}

		private void UpdateVideo_CB()
		{

			// When called from a worker thread, it re-posts itself with BeginInvoke and returns at
			// once; the work then runs on the UI thread, where the controls may be touched.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new UpdateVideo(UpdateVideo_CB));
				return;
			}
			// Undoes the locking and the visible progress bar set up by readAll or writeAll.
			cmdRead.Enabled = true;
			cmdWrite.Enabled = true;
			pbLeggiScrivi.Visible = false;
			// Each group of registers has its own try block, so a bad value, such as an index
			// outside descrizioni, stops only the rest of that group while later groups are still
			// filled in.
			try
			{
				// Slot 0 of each Dac array indexes descrizioni; clearing changed makes confFsMin
				// and confFsMax-style checks use valoreLettura for this register until it is
				// edited again.
				cbIngressiDac1.Text = descrizioni[mainData.Dac1[0].valoreLettura];
				cbIngressiDac1.ForeColor = Color.Black;
				mainData.Dac1[0].changed = false;
				cbIngressiDac2.Text = descrizioni[mainData.Dac2[0].valoreLettura];
				cbIngressiDac2.ForeColor = Color.Black;
				mainData.Dac2[0].changed = false;
				cbIngressiDac3.Text = descrizioni[mainData.Dac3[0].valoreLettura];
				cbIngressiDac3.ForeColor = Color.Black;
				mainData.Dac3[0].changed = false;
				cbIngressiDac4.Text = descrizioni[mainData.Dac4[0].valoreLettura];
				cbIngressiDac4.ForeColor = Color.Black;
				mainData.Dac4[0].changed = false;
				cbIngressiDac5.Text = descrizioni[mainData.Dac5[0].valoreLettura];
				cbIngressiDac5.ForeColor = Color.Black;
				mainData.Dac5[0].changed = false;
				cbIngressiDac6.Text = descrizioni[mainData.Dac6[0].valoreLettura];
				cbIngressiDac6.ForeColor = Color.Black;
				mainData.Dac6[0].changed = false;
				cbIngressiDac7.Text = descrizioni[mainData.Dac7[0].valoreLettura];
				cbIngressiDac7.ForeColor = Color.Black;
				mainData.Dac7[0].changed = false;
				cbIngressiDac8.Text = descrizioni[mainData.Dac8[0].valoreLettura];
				cbIngressiDac8.ForeColor = Color.Black;
				mainData.Dac8[0].changed = false;
			}
			catch
			{

			}
			try
			{
				// Slots 1 and 2 hold packed values decoded by convertitoreFiltroMoltiplicativo;
				// slots 1 to 7 leave their changed flags as they are.
				txtValMinDac1.Text = convertitoreFiltroMoltiplicativo(mainData.Dac1[1].valoreLettura);
				txtValMinDac1.ForeColor = Color.Black;
				txtValMinDac2.Text = convertitoreFiltroMoltiplicativo(mainData.Dac2[1].valoreLettura);
				txtValMinDac2.ForeColor = Color.Black;
				txtValMinDac3.Text = convertitoreFiltroMoltiplicativo(mainData.Dac3[1].valoreLettura);
				txtValMinDac3.ForeColor = Color.Black;
				txtValMinDac4.Text = convertitoreFiltroMoltiplicativo(mainData.Dac4[1].valoreLettura);
				txtValMinDac4.ForeColor = Color.Black;
				txtValMinDac5.Text = convertitoreFiltroMoltiplicativo(mainData.Dac5[1].valoreLettura);
				txtValMinDac5.ForeColor = Color.Black;
				txtValMinDac6.Text = convertitoreFiltroMoltiplicativo(mainData.Dac6[1].valoreLettura);
				txtValMinDac6.ForeColor = Color.Black;
				txtValMinDac7.Text = convertitoreFiltroMoltiplicativo(mainData.Dac7[1].valoreLettura);
				txtValMinDac7.ForeColor = Color.Black;
				txtValMinDac8.Text = convertitoreFiltroMoltiplicativo(mainData.Dac8[1].valoreLettura);
				txtValMinDac8.ForeColor = Color.Black;
			}
			catch
			{

			}
			try
			{
				txtValMaxDac1.Text = convertitoreFiltroMoltiplicativo(mainData.Dac1[2].valoreLettura);
				txtValMaxDac1.ForeColor = Color.Black;
				txtValMaxDac2.Text = convertitoreFiltroMoltiplicativo(mainData.Dac2[2].valoreLettura);
				txtValMaxDac2.ForeColor = Color.Black;
				txtValMaxDac3.Text = convertitoreFiltroMoltiplicativo(mainData.Dac3[2].valoreLettura);
				txtValMaxDac3.ForeColor = Color.Black;
				txtValMaxDac4.Text = convertitoreFiltroMoltiplicativo(mainData.Dac4[2].valoreLettura);
				txtValMaxDac4.ForeColor = Color.Black;
				txtValMaxDac5.Text = convertitoreFiltroMoltiplicativo(mainData.Dac5[2].valoreLettura);
				txtValMaxDac5.ForeColor = Color.Black;
				txtValMaxDac6.Text = convertitoreFiltroMoltiplicativo(mainData.Dac6[2].valoreLettura);
				txtValMaxDac6.ForeColor = Color.Black;
				txtValMaxDac7.Text = convertitoreFiltroMoltiplicativo(mainData.Dac7[2].valoreLettura);
				txtValMaxDac7.ForeColor = Color.Black;
				txtValMaxDac8.Text = convertitoreFiltroMoltiplicativo(mainData.Dac8[2].valoreLettura);
				txtValMaxDac8.ForeColor = Color.Black;
			}
			catch
			{

			}
			try
			{
				// Slots 3 to 6 are shown as plain decimal numbers.
				txtFsMinOutDac1.Text = mainData.Dac1[3].valoreLettura.ToString();
				txtFsMinOutDac1.ForeColor = Color.Black;
				txtFsMinOutDac2.Text = mainData.Dac2[3].valoreLettura.ToString();
				txtFsMinOutDac2.ForeColor = Color.Black;
				txtFsMinOutDac3.Text = mainData.Dac3[3].valoreLettura.ToString();
				txtFsMinOutDac3.ForeColor = Color.Black;
				txtFsMinOutDac4.Text = mainData.Dac4[3].valoreLettura.ToString();
				txtFsMinOutDac4.ForeColor = Color.Black;
				txtFsMinOutDac5.Text = mainData.Dac5[3].valoreLettura.ToString();
				txtFsMinOutDac5.ForeColor = Color.Black;
				txtFsMinOutDac6.Text = mainData.Dac6[3].valoreLettura.ToString();
				txtFsMinOutDac6.ForeColor = Color.Black;
				txtFsMinOutDac7.Text = mainData.Dac7[3].valoreLettura.ToString();
				txtFsMinOutDac7.ForeColor = Color.Black;
				txtFsMinOutDac8.Text = mainData.Dac8[3].valoreLettura.ToString();
				txtFsMinOutDac8.ForeColor = Color.Black;
			}
			catch
			{

			}
			try
			{
				txtFsMaxOutDac1.Text = mainData.Dac1[4].valoreLettura.ToString();
				txtFsMaxOutDac1.ForeColor = Color.Black;
				txtFsMaxOutDac2.Text = mainData.Dac2[4].valoreLettura.ToString();
				txtFsMaxOutDac2.ForeColor = Color.Black;
				txtFsMaxOutDac3.Text = mainData.Dac3[4].valoreLettura.ToString();
				txtFsMaxOutDac3.ForeColor = Color.Black;
				txtFsMaxOutDac4.Text = mainData.Dac4[4].valoreLettura.ToString();
				txtFsMaxOutDac4.ForeColor = Color.Black;
				txtFsMaxOutDac5.Text = mainData.Dac5[4].valoreLettura.ToString();
				txtFsMaxOutDac5.ForeColor = Color.Black;
				txtFsMaxOutDac6.Text = mainData.Dac6[4].valoreLettura.ToString();
				txtFsMaxOutDac6.ForeColor = Color.Black;
				txtFsMaxOutDac7.Text = mainData.Dac7[4].valoreLettura.ToString();
				txtFsMaxOutDac7.ForeColor = Color.Black;
				txtFsMaxOutDac8.Text = mainData.Dac8[4].valoreLettura.ToString();
				txtFsMaxOutDac8.ForeColor = Color.Black;
			}
			catch
			{

			}
			try
			{
				txtTaratminOutDac1.Text = mainData.Dac1[5].valoreLettura.ToString();
				txtTaratminOutDac1.ForeColor = Color.Black;
				txtTaratminOutDac2.Text = mainData.Dac2[5].valoreLettura.ToString();
				txtTaratminOutDac2.ForeColor = Color.Black;
				txtTaratminOutDac3.Text = mainData.Dac3[5].valoreLettura.ToString();
				txtTaratminOutDac3.ForeColor = Color.Black;
				txtTaratminOutDac4.Text = mainData.Dac4[5].valoreLettura.ToString();
				txtTaratminOutDac4.ForeColor = Color.Black;
				txtTaratminOutDac5.Text = mainData.Dac5[5].valoreLettura.ToString();
				txtTaratminOutDac5.ForeColor = Color.Black;
				txtTaratminOutDac6.Text = mainData.Dac6[5].valoreLettura.ToString();
				txtTaratminOutDac6.ForeColor = Color.Black;
				txtTaratminOutDac7.Text = mainData.Dac7[5].valoreLettura.ToString();
				txtTaratminOutDac7.ForeColor = Color.Black;
				txtTaratminOutDac8.Text = mainData.Dac8[5].valoreLettura.ToString();
				txtTaratminOutDac8.ForeColor = Color.Black;
			}
			catch
			{

			}
			try
			{
				txtTaratmaxOutDac1.Text = mainData.Dac1[6].valoreLettura.ToString();
				txtTaratmaxOutDac1.ForeColor = Color.Black;
				txtTaratmaxOutDac2.Text = mainData.Dac2[6].valoreLettura.ToString();
				txtTaratmaxOutDac2.ForeColor = Color.Black;
				txtTaratmaxOutDac3.Text = mainData.Dac3[6].valoreLettura.ToString();
				txtTaratmaxOutDac3.ForeColor = Color.Black;
				txtTaratmaxOutDac4.Text = mainData.Dac4[6].valoreLettura.ToString();
				txtTaratmaxOutDac4.ForeColor = Color.Black;
				txtTaratmaxOutDac5.Text = mainData.Dac5[6].valoreLettura.ToString();
				txtTaratmaxOutDac5.ForeColor = Color.Black;
				txtTaratmaxOutDac6.Text = mainData.Dac6[6].valoreLettura.ToString();
				txtTaratmaxOutDac6.ForeColor = Color.Black;
				txtTaratmaxOutDac7.Text = mainData.Dac7[6].valoreLettura.ToString();
				txtTaratmaxOutDac7.ForeColor = Color.Black;
				txtTaratmaxOutDac8.Text = mainData.Dac8[6].valoreLettura.ToString();
				txtTaratmaxOutDac8.ForeColor = Color.Black;
			}
			catch
			{

			}
			try
			{
				// Slot 7 is an index into tipi.
				txtTipoDac1.Text = tipi[mainData.Dac1[7].valoreLettura];
				txtTipoDac1.ForeColor = Color.Black;
				txtTipoDac2.Text = tipi[mainData.Dac2[7].valoreLettura];
				txtTipoDac2.ForeColor = Color.Black;
				txtTipoDac3.Text = tipi[mainData.Dac3[7].valoreLettura];
				txtTipoDac3.ForeColor = Color.Black;
				txtTipoDac4.Text = tipi[mainData.Dac4[7].valoreLettura];
				txtTipoDac4.ForeColor = Color.Black;
				txtTipoDac5.Text = tipi[mainData.Dac5[7].valoreLettura];
				txtTipoDac5.ForeColor = Color.Black;
				txtTipoDac6.Text = tipi[mainData.Dac6[7].valoreLettura];
				txtTipoDac6.ForeColor = Color.Black;
				txtTipoDac7.Text = tipi[mainData.Dac7[7].valoreLettura];
				txtTipoDac7.ForeColor = Color.Black;
				txtTipoDac8.Text = tipi[mainData.Dac8[7].valoreLettura];
				txtTipoDac8.ForeColor = Color.Black;
			}
			catch
			{

			}
			try
			{
				// The Kv and Ki registers are shown as two 16-bit words separated by a comma, the
				// second as four decimal digits.
				ushort valKv1 = (ushort)mainData.Kv[0].valoreLettura;
				ushort valKv2 = (ushort)mainData.Kv[1].valoreLettura;
				ushort valKi1 = (ushort)mainData.Ki[0].valoreLettura;
				ushort valKi2 = (ushort)mainData.Ki[1].valoreLettura;
				// Example: words 3 and 25 show as "3,0025"; the ushort casts show each word in the
				// range 0 to 65535.
				txtKv.Text = valKv1 + "," + valKv2.ToString("0000");
				txtKv.ForeColor = Color.Black;
				txtKi.Text = valKi1 + "," + valKi2.ToString("0000");
				txtKi.ForeColor = Color.Black;
			}
			catch
			{
				
			}
			try
			{
				// Slot 8 indexes curve and, like slot 0, has its changed flag cleared.
				cbCurvaDAC1.Text = curve[mainData.Dac1[8].valoreLettura];
				cbCurvaDAC1.ForeColor = Color.Black;
				mainData.Dac1[8].changed = false;
				cbCurvaDAC2.Text = curve[mainData.Dac2[8].valoreLettura];
				cbCurvaDAC2.ForeColor = Color.Black;
				mainData.Dac2[8].changed = false;
				cbCurvaDAC3.Text = curve[mainData.Dac3[8].valoreLettura];
				cbCurvaDAC3.ForeColor = Color.Black;
				mainData.Dac3[8].changed = false;
				cbCurvaDAC4.Text = curve[mainData.Dac4[8].valoreLettura];
				cbCurvaDAC4.ForeColor = Color.Black;
				mainData.Dac4[8].changed = false;
				cbCurvaDAC5.Text = curve[mainData.Dac5[8].valoreLettura];
				cbCurvaDAC5.ForeColor = Color.Black;
				mainData.Dac5[8].changed = false;
				cbCurvaDAC6.Text = curve[mainData.Dac6[8].valoreLettura];
				cbCurvaDAC6.ForeColor = Color.Black;
				mainData.Dac6[8].changed = false;
				cbCurvaDAC7.Text = curve[mainData.Dac7[8].valoreLettura];
				cbCurvaDAC7.ForeColor = Color.Black;
				mainData.Dac7[8].changed = false;
				cbCurvaDAC8.Text = curve[mainData.Dac8[8].valoreLettura];
				cbCurvaDAC8.ForeColor = Color.Black;
				mainData.Dac8[8].changed = false;
			}
			catch
			{

			}
			try
			{
				// Insert is indexed by the read value, and the register's changed flag is cleared.
				cbInserzione.Text = Insert[mainData.Inserzione[0].valoreLettura];
				cbInserzione.ForeColor = Color.Black;
				mainData.Inserzione[0].changed = false;
			}
			catch
			{

			}
			try
			{
				tbModbusAdd.Text = mainData.AddModbus[0].valoreLettura.ToString();
				tbModbusAdd.ForeColor = Color.Black;
			}
			catch
			{

			}
			try
			{
				// Setting SelectedIndex outside a combo box's item range throws
				// ArgumentOutOfRangeException, which skips the remaining serial-parameter lines of
				// this block.
				cbBaudrate1.SelectedIndex = mainData.SerBaudrate[0].valoreLettura;
				cbParity1.SelectedIndex = mainData.SerParity[0].valoreLettura;
				cbBitStop1.SelectedIndex = mainData.SerStop[0].valoreLettura;
				cbBaudrate1.ForeColor = Color.Black;
				cbParity1.ForeColor = Color.Black;
				cbBitStop1.ForeColor = Color.Black;
			}
			catch
			{

			}
			try
			{
				tbVsTaldenia.Text = mainData.VsTaldenia[0].valoreLettura.ToString();
				tbVsTaldenia.ForeColor = Color.Black;
				// The box is disabled after filling, so this value can only be viewed.
				tbVsTaldenia.Enabled = false;
			}
			catch
			{

			}
			try
			{
				// The serial text comes from 20 registers, two characters each, high byte first,
				// so a register holding 0x4142 gives "AB". If Matricola has fewer than 20 entries,
				// an index throws and tbMatricola keeps its old text.
				Char[] matricola = new Char[40];
				int indice=0;
				int count = 0;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura >> 8);
				matricola[indice++] = Convert.ToChar((ushort)mainData.Matricola[count].valoreLettura & 0xFF);
				count++;
				// count is reused as the array index for the cleanup loop.
				count = 0;
				// c holds the original element while count points at the same slot; any character
				// below 32 or above 125 becomes a space, so zero bytes show as blanks.
				foreach (Char c in matricola)
				{
					if (c < 32) matricola[count] = ' ';
					if (c > 125) matricola[count] = ' ';
					count++;
				}
				string s = new string(matricola);
				tbMatricola.Text = s;
				tbMatricola.ForeColor = Color.Black;
			}
			catch
			{

			}
		}

		/// <summary>
		/// Closes the open link and disables the register group box.
		/// </summary>
		private void BlockSerial_CB()
		{
			// In Ethernet mode it closes Sok and returns before the InvokeRequired check below, so
			// this branch runs on the calling thread.
			if (mainData.serial.ethernetMode)
			{
				try
				{
					cmdConnetti.Enabled = true;
					cmdDisconnetti.Enabled = false;
					Sok.Close();
				}
				catch
				{

				}
				gbMain.Enabled = false;
				return;
			}
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new BlockSerial(BlockSerial_CB));
				return;
			}
			// An exception from Close is swallowed; the buttons are toggled before it, and gbMain
			// is still disabled after the block.
			try
			{
				cmdConnetti.Enabled = true;
				cmdDisconnetti.Enabled = false;
				spMain.Close();
			}
			catch
			{

			}
			gbMain.Enabled = false;
		}
		private void UpdateProgressBar_CB()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new UpdateProgressBar(UpdateProgressBar_CB));
				return;
			}
			// Readers and writers reset Value to 0; ProgressBar.Value throws
			// ArgumentOutOfRangeException above Maximum, so calls per operation must not exceed
			// pbLeggiScrivi.Maximum.
			pbLeggiScrivi.Value += 1;
		}
		/// <summary>
		/// Decodes the packed register: bits 0-11 are the magnitude (0 to 4095), bit 12 the sign,
		/// bits 13-15 a power of ten. Example: 0x5019 gives magnitude 25, sign set, exponent 2, so
		/// "-2500". A long is used because 4095 × 1000000 exceeds the int range.
		/// </summary>
		private string convertitoreFiltroMoltiplicativo(int dato)
		{
			long output;
			int valore = dato & 0xFFF;
			int segno = (dato & 0x1000) >> 12;
			int molt = (dato & 0xE000) >> 13;
			output = valore;
			if (segno == 1) output = -output;
			// Exponents 1 to 6 multiply by 10, 100 up to 1000000; exponents 0 and 7 leave the
			// magnitude unscaled.
			if (molt == 1)
				output *= 10;
			else if (molt == 2)
				output *= 100;
			else if (molt == 3)
				output *= 1000;
			else if (molt == 4)
				output *= 10000;
			else if (molt == 5)
				output *= 100000;
			else if (molt == 6)
				output *= 1000000;
			return output.ToString();
		}
		/// <summary>
		/// Encodes a number into the same packed format: 0 to 4095 is stored as is, and -4095 to -1
		/// as the magnitude plus the sign bit 0x1000.
		/// </summary>
		private short FiltroMoltiplicativo(long dato)
		{
			int massimo = 0xFFF;
			int minimo;
			minimo = -massimo;
			if (dato <= massimo && dato >= 0) return (short)dato;
			if (dato < 0 && dato >= minimo)
			{
				dato = -dato;
				dato = dato & 0xFFF;
				dato += 0x1000;
				return (short)dato;
			}
			// Larger values are divided by 10 until they fit in 12 bits, at most six times,
			// dropping remainders; the division count becomes the exponent in bits 13-15. Example:
			// 123456 → 12345 → 1234, count 2, result 1234 + 0x4000 = 0x44D2, which decodes back to
			// 123400.
			if (dato > massimo)
			{
				int contatore = 0;
				while (dato > massimo)
				{
					if (contatore > 5) break;
					dato /= 10;
					contatore++;
				}
				// The cast to short keeps the low 16 bits, so exponents 4 and up, which set bit
				// 15, come out as negative shorts with the same bit pattern.
				dato += contatore << 13;
				return (short)dato;
			}
			// Integer division truncates toward zero: -50000 → -5000 → -500, count 2; then 0x1F4 +
			// 0x1000 + 0x4000 = 0x51F4, which decodes back to -50000.
			if (dato < minimo)
			{
				int contatore = 0;
				while (dato < minimo)
				{
					if (contatore > 5) break;
					dato /= 10;
					contatore++;
				}
				dato = -dato;
				dato = dato & 0xFFF;
				dato += 0x1000;
				dato += contatore << 13;
				return (short)dato;
			}
			return 0;
		}
		/// <summary>
		/// Returns at once while writeSemaforo is set; otherwise it locks the buttons, resets the
		/// progress bar and raises readSemaforo before starting thRead, so the flag is already set
		/// when the thread runs. The console line logs the start time.
		/// </summary>
		public void readAll()
		{
			if (writeSemaforo == true) return;
			cmdRead.Enabled = false;
			cmdWrite.Enabled = false;
			pbLeggiScrivi.Visible = true;
			pbLeggiScrivi.Value = 0;
			readSemaforo = true;
			reading = new Thread(thRead);
			System.Console.WriteLine("start: " + DateTime.Now.Minute + " " + DateTime.Now.Second + " " + DateTime.Now.Millisecond);
			reading.Start();
		}
		/// <summary>
		/// Mirror of readAll for writing: blocked while readSemaforo is set, then starts thSend
		/// with writeSemaforo raised.
		/// </summary>
		public void writeAll()
		{
			if (readSemaforo == true) return;
			cmdRead.Enabled = false;
			cmdWrite.Enabled = false;
			pbLeggiScrivi.Visible = true;
			pbLeggiScrivi.Value = 0;
			writeSemaforo = true;
			sending = new Thread(thSend);
			System.Console.WriteLine("start: " + DateTime.Now.Minute + " " + DateTime.Now.Second + " " + DateTime.Now.Millisecond);
			sending.Start();
		}
		/// <summary>
		/// Clamps a new full-scale minimum between tarMin (lower bound) and FsMax (upper bound),
		/// each read from valAttuale when its changed flag is set and from valoreLettura otherwise,
		/// so pending edits count. Example: fsmax 1000, tmin 100: 1200 gives 1000, 50 gives 100,
		/// 500 stays 500. The upper bound is tested first.
		/// </summary>
		public short confFsMin(short newVal, dataStruct FsMax, dataStruct tarMin)
		{
			short fsmax = 0;
			short tmin = 0;
			if (FsMax.changed == true)
				fsmax = FsMax.valAttuale;
			else
				fsmax = FsMax.valoreLettura;
			if (tarMin.changed == true)
				tmin = tarMin.valAttuale;
			else
				tmin = tarMin.valoreLettura;
			if (newVal >= fsmax)
				return fsmax;
			else if (newVal <= tmin)
				return tmin;
			else
				return newVal;
		}
		/// <summary>
		/// Same clamp for the maximum, with FsMin as lower and tarMax as upper bound; here the
		/// lower bound is tested first. Example: fsmin 100, tmax 2000: 50 gives 100, 2500 gives
		/// 2000.
		/// </summary>
		public short confFsMax(short newVal, dataStruct FsMin, dataStruct tarMax)
		{
			short fsmin = 0;
			short tmax = 0;
			if (FsMin.changed == true)
				fsmin = FsMin.valAttuale;
			else
				fsmin = FsMin.valoreLettura;
			if (tarMax.changed == true)
				tmax = tarMax.valAttuale;
			else
				tmax = tarMax.valoreLettura;
			if (newVal <= fsmin)
				return fsmin;
			else if (newVal >= tmax)
				return tmax;
			else
				return newVal;
		}
		#endregion

		#region Events

		public frmMain()
		{
			// The two INI helpers are created before InitializeComponent builds the controls.
			iniReader = new IniClassReadWrite.INI();
			iniLanguage = new IniClassReadWrite.INI();
			InitializeComponent();
		}

		/// <summary>
		/// Prepares the register map, reads Settings.ini and the Italian texts, then applies the
		/// language saved in Settings.ini.
		/// </summary>
		private void frmMain_Load(object sender, EventArgs e)
		{
			dataClassInit();
			loadFromIni();
			stringArrayInit();
			languageSelection(selLanguage);
		}

		/// <summary>
		/// Stops the read and write loops and saves the settings.
		/// </summary>
		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Both flags are cleared, then the settings are saved; the handler does not wait for a
			// running read or write thread.
			writeSemaforo = false;
			readSemaforo = false;
			saveIni();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Close raises FormClosing, so this exit also clears the flags and saves the settings.
			this.Close();
		}

		private void cmdSettings_Click(object sender, EventArgs e)
		{
			// The button and the menu entry open the same dialog.
			settings();
		}
		private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			settings();
		}

		private void cmdRead_Click(object sender, EventArgs e)
		{
			readAll();
		}

		private void cmdWrite_Click(object sender, EventArgs e)
		{
			writeAll();
		}

		private void cmdConnetti_Click(object sender, EventArgs e)
		{
			if (mainData.serial.ethernetMode)
			{
				// ".502" is appended to the stored address and the result split on dots: parts 0-3
				// become the IPv4 bytes and part 4 the port, normally 502, the standard Modbus/TCP
				// port. An address with a fifth dotted part, such as 10.0.0.5.1502, connects to
				// port 1502, because 502 then lands in part 5 and is ignored.
				byte[] address=new byte[4];
				string[] tempo = new string[4];
				int port;
				string indirizzo = mainData.serial.address+"."+502;
				tempo=indirizzo.Split('.');
				try
				{
					// A part that fails to parse leaves its byte at 0; an address with fewer than
					// four parts makes tempo[4] throw, which lands in the catch below.
					byte.TryParse(tempo[0], out address[0]);
					byte.TryParse(tempo[1], out address[1]);
					byte.TryParse(tempo[2], out address[2]);
					byte.TryParse(tempo[3], out address[3]);
					int.TryParse(tempo[4], out port);
					IPAddress remoteIp = new IPAddress(address);
					Sok = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
					
					IPEndPoint remoteEp = new IPEndPoint(remoteIp, port);
					// The 2000 ms limits apply to later send and receive calls on Sok.
					Sok.ReceiveTimeout = 2000;
					Sok.SendTimeout = 2000;
					Sok.Connect(remoteEp);
					cmdConnetti.Enabled = false;
					cmdDisconnetti.Enabled = true;
					// readAll starts only after Connect succeeds; gbMain is enabled after the try,
					// so on failure the group box stays disabled.
					readAll();
				}
				catch
				{
					// A failed attempt closes any partly made socket and leaves Sok null.
					if (Sok != null) Sok.Close();
					Sok = null;
					MessageBox.Show("Connessione fallita, controllare l'indirizzo immesso o la connessione", "Connessione fallita", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				
				gbMain.Enabled = true;
				return;
			}
			try
			{
				// The stored parameters are copied onto spMain before Open; any failure here,
				// including Open, shows the message and returns with gbMain unchanged.
				spMain.Parity = mainData.serial.Parity;
				spMain.PortName = mainData.serial.PortName;
				spMain.StopBits = mainData.serial.StopBits;
				spMain.BaudRate = mainData.serial.BaudRate;
				spMain.Handshake = mainData.serial.Handshake;
				spMain.Open();
				cmdConnetti.Enabled = false;
				cmdDisconnetti.Enabled = true;
				readAll();
			}
			catch
			{
				MessageBox.Show("Apertura della porta seriale " + mainData.serial.PortName + " fallita.", "Attenzione!");
				return;
			}
			gbMain.Enabled = true;
		}

		private void cmdDisconnetti_Click(object sender, EventArgs e)
		{
			writeSemaforo = false;
			readSemaforo = false;
			// The 500 ms pause on the UI thread sits between clearing the flags and closing the
			// link, so a loop that checks the flags has that long to stop before its port or
			// socket is closed.
			Thread.Sleep(500);
			BlockSerial_CB();
		}
		#endregion

	}
}
