using System.Deployment;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using IniClassReadWrite;


namespace Configuratore_TALDENIA
{
    public partial class frmMain : global::System.Windows.Forms.Form
    {
        // thSend's steps (CBindex), one for each table it writes.
        private const int DAC_1 = 10;
        private const int DAC_2 = 11;
        private const int DAC_3 = 12;
        private const int DAC_4 = 13;
        private const int DAC_5 = 14;
        private const int DAC_6 = 15;
        private const int DAC_7 = 16;
        private const int DAC_8 = 17;

        private const int Kv = 18;
        private const int Ki = 19;
        private const int Inserzione = 20;
        private const int ModbusAddr = 21;
        private const int SerBaudrate = 22;
        private const int SerParity = 23;
        private const int SerStop = 24;
        private const int Matricola = 26;

        private mainStruct mainData;
        private global::IniClassReadWrite.INI iniReader;
        private global::System.Net.Sockets.Socket Sok;
        private bool writeSemaforo;
        private bool readSemaforo;
        private bool filter;
        private bool MatricolaEnab;
        private string selLanguage;
        private string[] Languages;
        private global::System.Threading.Thread reading;
        private global::System.Threading.Thread sending;

        private string[] descrizioni;
        private string[] tipi;
        private string[] curve;
        private string[] Insert;

        private global::System.ComponentModel.IContainer components;

        private global::System.Windows.Forms.GroupBox gbMain;

        private global::System.Windows.Forms.MenuStrip msMain;

        private global::System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;

        private global::System.Windows.Forms.ProgressBar pbLeggiScrivi;

        private global::System.IO.Ports.SerialPort spMain;

        private global::System.Windows.Forms.Label label1;

        private global::System.Windows.Forms.Label label2;

        private global::System.Windows.Forms.Label label3;

        private global::System.Windows.Forms.Label label4;

        private global::System.Windows.Forms.Label label5;

        private global::System.Windows.Forms.Label label6;

        private global::System.Windows.Forms.Label label7;

        private global::System.Windows.Forms.Label label8;

        private global::System.Windows.Forms.Label label29;

        private global::System.Windows.Forms.Label label30;

        private global::System.Windows.Forms.Label label31;

        private global::System.Windows.Forms.Label label32;

        private global::System.Windows.Forms.TextBox tbMatricola;

        private global::System.Windows.Forms.TextBox tbModbusAdd;

        private global::System.Windows.Forms.TextBox tbVsTaldenia;

        private global::System.Windows.Forms.ComboBox cbBaudrate1;

        private global::System.Windows.Forms.ComboBox cbBitStop1;

        private global::System.Windows.Forms.ComboBox cbParity1;

        private global::System.Windows.Forms.TextBox txtKv;

        private global::System.Windows.Forms.TextBox txtKi;

        private global::System.Windows.Forms.TextBox txtValMinDac1;

        private global::System.Windows.Forms.TextBox txtValMinDac2;

        private global::System.Windows.Forms.TextBox txtValMinDac3;

        private global::System.Windows.Forms.TextBox txtValMinDac4;

        private global::System.Windows.Forms.TextBox txtValMinDac5;

        private global::System.Windows.Forms.TextBox txtValMinDac6;

        private global::System.Windows.Forms.TextBox txtValMinDac7;

        private global::System.Windows.Forms.TextBox txtValMinDac8;

        private global::System.Windows.Forms.TextBox txtValMaxDac1;

        private global::System.Windows.Forms.TextBox txtValMaxDac2;

        private global::System.Windows.Forms.TextBox txtValMaxDac3;

        private global::System.Windows.Forms.TextBox txtValMaxDac4;

        private global::System.Windows.Forms.TextBox txtValMaxDac5;

        private global::System.Windows.Forms.TextBox txtValMaxDac6;

        private global::System.Windows.Forms.TextBox txtValMaxDac7;

        private global::System.Windows.Forms.TextBox txtValMaxDac8;

        private global::System.Windows.Forms.TextBox txtFsMinOutDac1;

        private global::System.Windows.Forms.TextBox txtFsMinOutDac2;

        private global::System.Windows.Forms.TextBox txtFsMinOutDac3;

        private global::System.Windows.Forms.TextBox txtFsMinOutDac4;

        private global::System.Windows.Forms.TextBox txtFsMinOutDac5;

        private global::System.Windows.Forms.TextBox txtFsMinOutDac6;

        private global::System.Windows.Forms.TextBox txtFsMinOutDac7;

        private global::System.Windows.Forms.TextBox txtFsMinOutDac8;

        private global::System.Windows.Forms.TextBox txtFsMaxOutDac1;

        private global::System.Windows.Forms.TextBox txtFsMaxOutDac2;

        private global::System.Windows.Forms.TextBox txtFsMaxOutDac3;

        private global::System.Windows.Forms.TextBox txtFsMaxOutDac4;

        private global::System.Windows.Forms.TextBox txtFsMaxOutDac5;

        private global::System.Windows.Forms.TextBox txtFsMaxOutDac6;

        private global::System.Windows.Forms.TextBox txtFsMaxOutDac7;

        private global::System.Windows.Forms.TextBox txtFsMaxOutDac8;

        private global::System.Windows.Forms.TextBox txtTaratminOutDac1;

        private global::System.Windows.Forms.TextBox txtTaratminOutDac2;

        private global::System.Windows.Forms.TextBox txtTaratminOutDac3;

        private global::System.Windows.Forms.TextBox txtTaratminOutDac4;

        private global::System.Windows.Forms.TextBox txtTaratminOutDac5;

        private global::System.Windows.Forms.TextBox txtTaratminOutDac6;

        private global::System.Windows.Forms.TextBox txtTaratminOutDac7;

        private global::System.Windows.Forms.TextBox txtTaratminOutDac8;

        private global::System.Windows.Forms.TextBox txtTaratmaxOutDac1;

        private global::System.Windows.Forms.TextBox txtTaratmaxOutDac2;

        private global::System.Windows.Forms.TextBox txtTaratmaxOutDac3;

        private global::System.Windows.Forms.TextBox txtTaratmaxOutDac4;

        private global::System.Windows.Forms.TextBox txtTaratmaxOutDac5;

        private global::System.Windows.Forms.TextBox txtTaratmaxOutDac6;

        private global::System.Windows.Forms.TextBox txtTaratmaxOutDac7;

        private global::System.Windows.Forms.TextBox txtTaratmaxOutDac8;

        private global::System.Windows.Forms.TextBox txtTipoDac1;

        private global::System.Windows.Forms.TextBox txtTipoDac2;

        private global::System.Windows.Forms.TextBox txtTipoDac3;

        private global::System.Windows.Forms.TextBox txtTipoDac4;

        private global::System.Windows.Forms.TextBox txtTipoDac5;

        private global::System.Windows.Forms.TextBox txtTipoDac6;

        private global::System.Windows.Forms.TextBox txtTipoDac7;

        private global::System.Windows.Forms.TextBox txtTipoDac8;

        private global::System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;

        private global::System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;

        private global::System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;

        private global::System.Windows.Forms.Button cmdSettings;

        private global::System.Windows.Forms.Button cmdWrite;

        private global::System.Windows.Forms.Button cmdRead;

        private global::System.Windows.Forms.Button cmdConnetti;

        private global::System.Windows.Forms.Button cmdDisconnetti;

        private global::System.Windows.Forms.Label label9;

        private global::System.Windows.Forms.ComboBox cbIngressiDac8;

        private global::System.Windows.Forms.ComboBox cbIngressiDac7;

        private global::System.Windows.Forms.ComboBox cbIngressiDac6;

        private global::System.Windows.Forms.ComboBox cbIngressiDac5;

        private global::System.Windows.Forms.ComboBox cbIngressiDac4;

        private global::System.Windows.Forms.ComboBox cbIngressiDac3;

        private global::System.Windows.Forms.ComboBox cbIngressiDac2;

        private global::System.Windows.Forms.ComboBox cbIngressiDac1;

        private global::System.Windows.Forms.Label label11;

        private global::System.Windows.Forms.Label label10;

        private global::System.Windows.Forms.Label label14;

        private global::System.Windows.Forms.Label label15;

        private global::System.Windows.Forms.Label label13;

        private global::System.Windows.Forms.Label label12;

        private global::System.Windows.Forms.Label label16;

        private global::System.Windows.Forms.Label label17;

        private global::System.Windows.Forms.Label label22;

        private global::System.Windows.Forms.Label label23;

        private global::System.Windows.Forms.Label label20;

        private global::System.Windows.Forms.Label label21;

        private global::System.Windows.Forms.Label label18;

        private global::System.Windows.Forms.Label label19;

        private global::System.Windows.Forms.Label label25;

        private global::System.Windows.Forms.Label label24;

        private global::System.Windows.Forms.ComboBox cbCurvaDAC6;

        private global::System.Windows.Forms.ComboBox cbCurvaDAC5;

        private global::System.Windows.Forms.ComboBox cbCurvaDAC4;

        private global::System.Windows.Forms.ComboBox cbCurvaDAC3;

        private global::System.Windows.Forms.ComboBox cbCurvaDAC2;

        private global::System.Windows.Forms.ComboBox cbCurvaDAC1;

        private global::System.Windows.Forms.ComboBox cbCurvaDAC8;

        private global::System.Windows.Forms.ComboBox cbCurvaDAC7;

        private global::System.Windows.Forms.Label label26;

        private global::System.Windows.Forms.ComboBox cbInserzione;

        private global::System.Windows.Forms.Label label27;

        private global::System.Windows.Forms.Label label28;

        private global::IniClassReadWrite.INI iniLanguage;

        private void languageSelection(string s)
        {
            iniLanguage.FileName = Application.StartupPath + @"/Language.ini";

            string k = s;

            s = iniLanguage.GetIniValue(k, "IntestazioneForm", "Configuratore Taldenia");
            this.Text = s;
            s = iniLanguage.GetIniValue(k, "MenuFile", "File");
            fileToolStripMenuItem.Text = s;
            s = iniLanguage.GetIniValue(k, "MenuExit", "Uscita");
            exitToolStripMenuItem.Text = s;
            s = iniLanguage.GetIniValue(k, "MenuSettings", "Impostazioni");
            settingsToolStripMenuItem.Text = s;
            s = iniLanguage.GetIniValue(k, "lblIngresso", "Ingresso");
            label9.Text = s;
            s = iniLanguage.GetIniValue(k, "label 1", "Val. Min");
            label10.Text = s;
            s = iniLanguage.GetIniValue(k, "label 2", "Ingresso");
            label12.Text = s;
            s = iniLanguage.GetIniValue(k, "label 3", "Val. Max");
            label11.Text = s;
            s = iniLanguage.GetIniValue(k, "label 4", "Ingresso");
            label13.Text = s;
            s = iniLanguage.GetIniValue(k, "label 5", "F.S. min out");
            label15.Text = s;
            s = iniLanguage.GetIniValue(k, "label 6", "(mV/µA)");
            label14.Text = s;
            s = iniLanguage.GetIniValue(k, "label 7", "F.S. max out");
            label17.Text = s;
            s = iniLanguage.GetIniValue(k, "label 8", "(mV/µA)");
            label16.Text = s;
            s = iniLanguage.GetIniValue(k, "label 9", "Tarat. min out");
            label19.Text = s;
            s = iniLanguage.GetIniValue(k, "label 10", "(mV/µA)");
            label18.Text = s;
            s = iniLanguage.GetIniValue(k, "label 11", "Tarat. max out");
            label21.Text = s;
            s = iniLanguage.GetIniValue(k, "label 12", "(mV/µA)");
            label20.Text = s;
            s = iniLanguage.GetIniValue(k, "label 13", "Tipo");
            label23.Text = s;
            s = iniLanguage.GetIniValue(k, "label 14", "(mV/µA)");
            label22.Text = s;
            s = iniLanguage.GetIniValue(k, "label 15", "Kv:");
            label24.Text = s;
            s = iniLanguage.GetIniValue(k, "label 16", "Ki:");
            label25.Text = s;
            s = iniLanguage.GetIniValue(k, "label 17", "Inserzione:");
            label26.Text = s;
            s = iniLanguage.GetIniValue(k, "label 18", "Indirizzo modbus:");
            label27.Text = s;          
            s = iniLanguage.GetIniValue(k, "label 19", "N. Matricola:");
            label28.Text = s;

            s = iniLanguage.GetIniValue(k, "cmd Connetti", "Connetti");
            cmdConnetti.Text = s;
            s = iniLanguage.GetIniValue(k, "cmd Disconnetti", "Disconnetti");
            cmdDisconnetti.Text = s;
            s = iniLanguage.GetIniValue(k, "cmd Read", "Leggi");
            cmdRead.Text = s;
            s = iniLanguage.GetIniValue(k, "cmd write", "Scrivi");
            cmdWrite.Text = s;
            s = iniLanguage.GetIniValue(k, "cmd settings", "Impostazioni");
            cmdSettings.Text = s;


            



            descrizioni = new string[100];
            s = iniLanguage.GetIniValue(k, "descrizioni 0", "Reset uscita DAC");
            descrizioni[0] = s;

            s = iniLanguage.GetIniValue(k, "descrizioni 1", "Tensione fase 1");
            descrizioni[1] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 2", "Tensione fase 2");
            descrizioni[2] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 3", "Tensione fase 3");
            descrizioni[3] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 4", "Media fasi");
            descrizioni[4] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 5", "Concatenata fase 1-2");
            descrizioni[5] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 6", "Concatenata fase 2-3");
            descrizioni[6] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 7", "Concatenata fase 3-1");
            descrizioni[7] = s;

            s = iniLanguage.GetIniValue(k, "descrizioni 10", "Corrente fase 1");
            descrizioni[10] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 11", "Corrente fase 2");
            descrizioni[11] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 12", "Corrente fase 3");
            descrizioni[12] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 13", "Corrente trifase");
            descrizioni[13] = s;

            s = iniLanguage.GetIniValue(k, "descrizioni 20", "Pa fase 1");
            descrizioni[20] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 21", "Pa fase 2");
            descrizioni[21] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 22", "Pa fase 3");
            descrizioni[22] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 23", "Potenza trifase attiva");
            descrizioni[23] = s;

            s = iniLanguage.GetIniValue(k, "descrizioni 30", "Pr fase 1");
            descrizioni[30] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 31", "Pr fase 2");
            descrizioni[31] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 32", "Pr fase 3");
            descrizioni[32] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 33", "Potenza trifase reattiva");
            descrizioni[33] = s;

            s = iniLanguage.GetIniValue(k, "descrizioni 40", "Papp fase 1");
            descrizioni[40] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 41", "Papp fase 2");
            descrizioni[41] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 42", "Papp fase 3");
            descrizioni[42] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 43", "Potenza trifase apparente");
            descrizioni[43] = s;

            s = iniLanguage.GetIniValue(k, "descrizioni 50", "Freq. sistema (fase 1)");
            descrizioni[50] = s;

            s = iniLanguage.GetIniValue(k, "descrizioni 60", "Fattore potenza fase 1");
            descrizioni[60] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 61", "Fattore potenza fase 2");
            descrizioni[61] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 62", "Fattore potenza fase 3");
            descrizioni[62] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 63", "Fattore potenza Trifase");
            descrizioni[63] = s;

            s = iniLanguage.GetIniValue(k, "descrizioni 70", "38400");
            descrizioni[70] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 71", "19200");
            descrizioni[71] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 72", "9600");
            descrizioni[72] = s;

            s = iniLanguage.GetIniValue(k, "descrizioni 73", "2");
            descrizioni[73] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 74", "1");
            descrizioni[74] = s;

            s = iniLanguage.GetIniValue(k, "descrizioni 75", "None");
            descrizioni[75] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 76", "Odd");
            descrizioni[76] = s;
            s = iniLanguage.GetIniValue(k, "descrizioni 77", "Even");
            descrizioni[77] = s;

            //DAC Combo
            cbIngressiDac1.Items.Clear();
            cbIngressiDac2.Items.Clear();
            cbIngressiDac3.Items.Clear();
            cbIngressiDac4.Items.Clear();
            cbIngressiDac5.Items.Clear();
            cbIngressiDac6.Items.Clear();
            cbIngressiDac7.Items.Clear();
            cbIngressiDac8.Items.Clear();

            // Only the measurement sources below position 70 are DAC inputs; the texts from 70 on
            // are the baud rates, stop bits and parities of the serial-line combos.
            for (int i = 0; i < 70; i++)
            {
                string o = descrizioni[i];
                if (o != null)
                {
                    cbIngressiDac1.Items.Add(o);
                    cbIngressiDac2.Items.Add(o);
                    cbIngressiDac3.Items.Add(o);
                    cbIngressiDac4.Items.Add(o);
                    cbIngressiDac5.Items.Add(o);
                    cbIngressiDac6.Items.Add(o);
                    cbIngressiDac7.Items.Add(o);
                    cbIngressiDac8.Items.Add(o);
                }
            }



            //Tipi
            tipi = new string[2];
            s = iniLanguage.GetIniValue(k, "tipi 0", "mV");
            tipi[0] = s;
            s = iniLanguage.GetIniValue(k, "tipi 1", "µA");
            tipi[1] = s;

            //Curve
            curve = new string[2];
            s = iniLanguage.GetIniValue(k, "curve 0", "Lineare");
            curve[0] = s;
            s = iniLanguage.GetIniValue(k, "curve 1", "Quadratica");
            curve[1] = s;

            //Curve Combo
            cbCurvaDAC1.Items.Clear();
            cbCurvaDAC2.Items.Clear();
            cbCurvaDAC3.Items.Clear();
            cbCurvaDAC4.Items.Clear();
            cbCurvaDAC5.Items.Clear();
            cbCurvaDAC6.Items.Clear();
            cbCurvaDAC7.Items.Clear();
            cbCurvaDAC8.Items.Clear();

            foreach (string o in curve)
            {
                if (o != null)
                {
                    cbCurvaDAC1.Items.Add(o);
                    cbCurvaDAC2.Items.Add(o);
                    cbCurvaDAC3.Items.Add(o);
                    cbCurvaDAC4.Items.Add(o);
                    cbCurvaDAC5.Items.Add(o);
                    cbCurvaDAC6.Items.Add(o);
                    cbCurvaDAC7.Items.Add(o);
                    cbCurvaDAC8.Items.Add(o);
                }
            }

            //Insert
            Insert = new string[2];
            s = iniLanguage.GetIniValue(k, "Inserzioni 0", "4 Fili");
            Insert[0] = s;
            s = iniLanguage.GetIniValue(k, "Inserzioni 1", "Aron");
            Insert[1] = s;

            //Insert Combo
            cbInserzione.Items.Clear();

            foreach (string o in Insert)
            {
                if (o != null)
                {
                    cbInserzione.Items.Add(o);
                }
            }
        }

    }
}
