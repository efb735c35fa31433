using System;
using System.Collections;
using System.Data;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace ModbConfigurator {
    public partial class frmMain : Form {
        #region Private Data

        // Dichiarazioni delegati
        delegate void EnableComponentsDelegate(bool enabled);
        delegate ModbRegister GetNextRegisterDelegate();
        delegate void HandleErrorDelegate(int error, ModbRegister reg, string errMsg);
        delegate void UpdateBarDelegate(bool reset);
        delegate void UpdateDisplayValueDelegate(ModbRegister reg, bool isOriginalReg);
        delegate void UpdateLabelDelegate(string msg);

        // Dati
        private const int READ_TIMEOUT = 1000;
        private Hashtable mRequests = new Hashtable();
        private ArrayList mArrayRequests = new ArrayList();
        private object mCommLock = new object();
        private ArrayList mCommands = new ArrayList();
        private int mActualRow = 0;
        private bool mAsyncReadEndList = false;
        private int mAsyncReadTO = 1000;
        private int mDevAddress = 1;
        private int mReadTO = READ_TIMEOUT;
        private int mPollTO = 100;
        private SerialPort serModb = new SerialPort();
        private Thread mCommThread;
        private bool mEnableAsync = false;
        private bool mTCPConnection = false;
        private TCPConnection mTCPChannel = new TCPConnection();
        private AlarmsList mAlarmsWindow = new AlarmsList();
        #endregion

        public frmMain() {
            InitializeComponent();
        }

        private void WriteData(int rowId) {
            if (rowId == -1) 
                return;

            ModbRegister r = null;
            ModbRegister newReg = null;

            if (!Registration.IsRegistered()) {
                MessageBox.Show("Applicazione non registrata!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            bool portOpen = false;
            if (!mTCPConnection)
                portOpen = serModb.IsOpen;
            else
                portOpen = mTCPChannel.IsOpen();

            if (!portOpen)
                return;

            r = (ModbRegister)(gridData.Rows[rowId].Tag);

            if ((r.mWriteFnc != 16) && (r.mWriteFnc != 6)){
                MessageBox.Show("Punto non scrivibile", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (r.mIsSeparator)
                return;

            // Impedisco di usare questa funzione per scrivere valori a 64-bits
            if (r.mNrOfRegs > 2) {
                return;
            }

            frmWrite w = new frmWrite();

            // Preparo la finestra di scrittura in modo da valorizzare i dati correttamente
            w.mValue = r.mValue;
            w.m64BitsValue = r.m64BitValue;
            w.mHexDisplay = (bool)(gridData.Rows[rowId].Cells[3].Value);
            w.mValSigned = r.mSigned;
            w.mNrOfRegs = r.mNrOfRegs;

            if (r.mDataType == 100) {
                w.mIsFloat = true;
                w.mFloatValue = r.mFloatValue;
            }

            // Apro la finestra di scrittura valore
            if (w.ShowDialog() == DialogResult.OK) {
                // Se l'utente ha chiuso la finestra con OK accodo il comando e aspetto che
                // Il thread lo processi
                lock(mCommLock) {
                    // Copio il registro cosi' posso modificarlo senza avere problemi con il reload della configurazione
                    newReg = new ModbRegister();
                    newReg.Copy((ModbRegister)(gridData.Rows[rowId].Tag));
                    newReg.mCmdValue = w.mValue;
                    newReg.mFloatValue = w.mFloatValue;
                    newReg.mSendCmd = true;
                    mCommands.Insert(mCommands.Count, newReg);

                    // Accodo un comando per ripristinare la cella con il valore letto da elaborazioni
                    newReg = new ModbRegister();
                    newReg.Copy((ModbRegister)(gridData.Rows[rowId].Tag));
                    newReg.mSendCmd = false;
                    mCommands.Insert(mCommands.Count, newReg);
                }
            }
        }

        private void CheckValue(object sender, KeyPressEventArgs e){
			char chr = e.KeyChar;

			if (chr < '0' || chr > '9')
			{
				// composizione tasto
				if (chr == 8)
					return;

				e.Handled = true;
			}
		}

        private void ToolStripCheckValue(object sender, KeyPressEventArgs e) {
            char chr = e.KeyChar;

            if (chr < '0' || chr > '9') {
                // composizione tasto
                if (chr == 8)
                    return;

                e.Handled = true;
            }
        }

        #region Funzioni di comunicazione
        /// <summary>
        ///  Gestisce i comandi di scrittura dai quali prelevo il valore da scrivere
        /// </summary>
        /// <param name="reg"></param>
        private void HandleCommand(ModbRegister reg) {
            byte[] commBuff;
            byte[] buff = new byte[50];
            uint buffLen = 0;
            uint expLen = 0;
            // Funzione di scrittura integrata qui dentro
            if (reg.mDataType == 100) {
                // Copio il valore float del comando in un array di byte per estrarre le parti del 
                // float, dopo le copio in un buffer di byte, in questo caso il byte0 e byte1 li
                // Invertendoli in modo tale da ottenere il messaggio da spedire.
                byte[] tmp = BitConverter.GetBytes(reg.mFloatValue);
                commBuff = new byte[4] {tmp[1], tmp[0], tmp[3], tmp[2]};
                Modbus.CreateWriteHoldRegsMessage((byte)DevAddress, true, reg.mAddress, commBuff, 2, ref buff, ref buffLen, ref expLen);
                
                EnableComponents(false);

                HandleMessage(buff, (int)buffLen, (int)expLen, reg);
                EnableComponents(true);
                return;
            }

            if (reg.mWriteFnc == 16) {
                commBuff = new byte[4];
                commBuff[0] = (byte)((reg.mCmdValue & 0xFF000000L) >> 24);
                commBuff[1] = (byte)((reg.mCmdValue & 0x00FF0000L) >> 16);
                commBuff[2] = (byte)((reg.mCmdValue & 0x0000FF00L) >> 8);
                commBuff[3] = (byte)(reg.mCmdValue & 0x000000FFL);

                Modbus.CreateWriteHoldRegsMessage((byte)DevAddress, true, reg.mAddress, commBuff, 2, ref buff, ref buffLen, ref expLen);

                EnableComponents(false);

                HandleMessage(buff, (int)buffLen, (int)expLen, reg);
                EnableComponents(true);
                return;
            }

            if (reg.mWriteFnc == 6) {
                commBuff = new byte[2];
                commBuff[0] = (byte)((reg.mCmdValue & 0xFF00L) >> 8);
                commBuff[1] = (byte)(reg.mCmdValue & 0x00FFL);

                Modbus.CreateWriteHoldRegsMessage((byte)DevAddress, false, reg.mAddress, commBuff, 1, ref buff, ref buffLen, ref expLen);

                EnableComponents(false);

                HandleMessage(buff, (int)buffLen, (int)expLen, reg);
                EnableComponents(true);
                return;
            }
        }

        /// <summary>
        /// Lettura dei dati dal dispositivo
        /// </summary>
        /// <param name="reg">Configurazione del registro da leggere</param>
        private void HandleRead(ModbRegister reg) {
            byte[] buff = new byte[100];
            uint buffLen = 0;
            uint expLen = 0;

            Modbus.CreateReadHoldRegsMessage((byte)mDevAddress, reg.mAddress, reg.mNrOfRegs, ref buff, ref buffLen, ref expLen);
            
            HandleMessage(buff, (int)buffLen, (int)expLen, reg);
        }

        private ModbRegister GetNextRegister() {
            ModbRegister r = null;
            bool refresh = false;
            // Controllo se ci sono comandi nell'array
            // se non ce ne sono passo al prossimo registro
            // se anche quello non e' da aggiornare passo al successivo
            if (this.InvokeRequired) {
                GetNextRegisterDelegate getReg = new GetNextRegisterDelegate(GetNextRegister);
                return (ModbRegister)this.Invoke(getReg);
            }

            ModbRegister selReg = null;

            lock (mCommLock) {
                selReg = null;
                r = null;

                while ((r == null) && (ActualRow < gridData.Rows.Count)) {
                    // Prendo il registro
                    r = (ModbRegister)(gridData.Rows[ActualRow].Tag);
                    // Verifico se deve essere aggiornato
                    refresh = (bool)(gridData.Rows[ActualRow].Cells[5].Value);
                    ActualRow++;

                    // Se non va aggiornato o e' un separatore resetto il registro
                    if (r.mIsSeparator || (!refresh)) {
                        r = null;
                    }
                    else {
                        // Copio il registro
                        selReg = new ModbRegister();
                        selReg.Copy(r);
                        break;
                    }
                }
                // resetto il contatore se sono arrivato in fondo all'elenco dei registri
                if (ActualRow >= gridData.Rows.Count) {
                    ActualRow = 0;
                    AsyncReadEndList = true;
                }
            }
            return selReg;
        }

        private void ThreadFunction() {
            ModbRegister r;
            bool enableAsync = false;

            try {
                while (true) {
                    r = null;
                    lock (mCommLock) {
                        if (mCommands.Count > 0) {
                            r = (ModbRegister)mCommands[0];
                        }
                    }

                    if (r != null) {
                        // Esegue i comandi di scrittura o lettura iniziale
                        if (r.mSendCmd) {
                            HandleCommand(r);
                        }
                        else {
                            HandleRead(r);
                        }

                        lock (mCommLock) {
                            if (mCommands.Count > 0) {
                                mCommands.RemoveAt(0);

                                if ((mCommands.Count == 0) && (r.mIsUpdate)) {
                                    EnableComponents(true);
                                    UpdateBar(true);
                                }
                            }
                        }
                    }
                    else {
                        // Esegue il comando per la lettura continua basato sulla posizione del registro
                        lock (mCommLock) {
                            enableAsync = mEnableAsync;
                        }

                        if (enableAsync) {
                            // Se devo arrivo in fondo alla lista aspetto AsyncReadTO prima di ricominciare
                            // per non stressare troppo il device sotto controllo
                            r = GetNextRegister();

                            if (r != null) {
                                HandleRead(r);
                            }

                            if (AsyncReadEndList) {
                                AsyncReadEndList = false;
                                Thread.Sleep(AsyncReadTO);
                            }
                        }
                    }
                    Thread.Sleep(PollTO);
                }
            }
            catch (ThreadAbortException) {
                return;
            }
        }

        /// <summary>
        /// Avvisa l'utente su quale registro sono rimasto appeso in attesa dei dati in risposta alla richiesta
        /// </summary>
        /// <param name="reg">Configurazione del registro</param>
        private void DisplayErrorRegister(ModbRegister reg) {
            string msg;

            msg = "Tentativo di lettura del registro: 0x" + reg.mAddress.ToString("X8") + " (" + reg.mName + " - " + reg.mDescription + ")";

            MessageBox.Show(msg, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void AnalyzeData(byte[] buff, int len, ModbRegister reg) {
            uint data = 0;
            uint mask = 0;
            uint firstBit = 0;
            ulong data64 = 0;

            try {
                if (Modbus.IsCRCCorrect(buff, (uint)len)) {
                    // Controllo se il bit MSB del codice funzione non e' a 1
                    // Il bit MSB a 1 indica un errore sulla funzione del Modbus
                    if (buff[1] < 0x80) {
                        // Verifico se non e' comando di scrittura, se lo e' non visualizzo niente
                        if (reg.mSendCmd == false) {
                            // Leggo dati da 32 bit spezzati in due array da 16 bit
                            if (reg.mDataType == 100) {
                                data = 0;
                                data = Modbus.ExtractData(buff, (uint)len, 0) & 0x0000FFFF;
                                data |= ((uint)Modbus.ExtractData(buff, (uint)len, 1) << 16) & 0xFFFF0000;
                                reg.mSendCmd = false;

                                if (reg.mValue != data) {
                                    reg.mValue = data;
                                    byte[] tmp = BitConverter.GetBytes(data);
                                    reg.mFloatValue = BitConverter.ToSingle(tmp, 0);
                                    UpdateDisplayValue(reg, false);
                                }
                            }
                            else {
                                if (reg.mNrOfRegs <= 2) {
                                    data = 0;

                                    // Prelevi il dato in arrivo ricomponendolo
                                    for (uint i = 0; i < reg.mNrOfRegs; i++) {
                                        data = (data << 16) & 0xFFFF0000;
                                        data |= Modbus.ExtractData(buff, (uint)len, i);
                                    }

                                    // Verifico che il tipo di dato sia corretto
                                    if ((reg.mDataType < 0) || (reg.mDataType > 6)) {
                                        reg.mDataType = 0;
                                    }

                                    // Se e' un numero con segno allora converto...
                                    if (reg.mSigned) {
                                        firstBit = (uint)(((int)data) >> (int)(ModbRegister.DataTypeFilter[reg.mDataType, 0]));
                                        firstBit = firstBit & 0x01;
                                        if (firstBit == 0x01) {
                                            mask = ModbRegister.DataTypeFilter[reg.mDataType, 2];
                                            data = data | mask;
                                        }
                                        else {
                                            mask = ModbRegister.DataTypeFilter[reg.mDataType, 1];
                                            data = data & mask;
                                        }
                                    }
                                    else {
                                        // ...altrimenti mi basta solo stampare tenendo conto della maschera del tipo di dato
                                        mask = ModbRegister.DataTypeFilter[reg.mDataType, 1];
                                        data = data & mask;
                                    }

                                    reg.mSendCmd = false;

                                    if (reg.mValue != data) {
                                        reg.mValue = data;
                                        UpdateDisplayValue(reg, false);
                                    }
                                }

                                if (reg.mNrOfRegs == 4) {
                                    data64 = Modbus.ExtractData(buff, (uint)len, 3) & 0x0000FFFF;
                                    data64 |= ((ulong)Modbus.ExtractData(buff, (uint)len, 2) << 16) & 0xFFFF0000;
                                    data64 |= ((ulong)Modbus.ExtractData(buff, (uint)len, 1) << 32) & 0xFFFF00000000;
                                    data64 |= ((ulong)Modbus.ExtractData(buff, (uint)len, 0) << 48) & 0xFFFF000000000000;
                                    reg.mSendCmd = false;

                                    if (reg.m64BitValue != data64) {
                                        reg.m64BitValue = data64;
                                        UpdateDisplayValue(reg, false);
                                    }
                                }
                            }

                            // Se sono nel ramo di aggiornamento decremento il contatore
                            if (reg.mIsUpdate)
                                UpdateBar(false);
                        }
                    }
                    else {
                        HandleError(1, reg, "Eccezione Modbus (0x8X) ricevuta");
                    }
                }
                else {
                    Logger.Add("CRC KO");
                    HandleError(1, reg, "CRC KO");
                }

                // Resetto il flag di invio comando
                reg.mSendCmd = false;
            }
            catch (ThreadAbortException){
                return;
            }
            catch (Exception err) {
                HandleError(1, reg, err.Message);
            }
        }

        private void HandleSerialMessage(byte[] buff, int len, int expLen, ModbRegister reg) {
            if (!serModb.IsOpen) {
                return;
            }

            string regInfo;

            // Prelevo dati del registro da inviare
            regInfo = "Registro: 0x" + reg.mAddress.ToString("X4") + "; Nome: \"" + reg.mName + "\"; Descrizione: \"" + reg.mDescription + "\"";
            UpdateLabel(regInfo);

            // Azzero il buffer di ricezione per evitare pacchetti spuri precedenti
            serModb.DiscardInBuffer();
            // Invio i dati
            byte[] receivedBuff = new byte[100];
            serModb.Write(buff, 0, len);
            // Attendo la risposta fino a ReadTO ms
            int idx = 0;
            int nrOfBytes = 0;
            bool timeout = true;
            DateTime endRead = DateTime.Now.AddMilliseconds(ReadTO);

            while (endRead > DateTime.Now) {
                nrOfBytes = serModb.BytesToRead;
                if (nrOfBytes > 0) serModb.Read(receivedBuff, idx, nrOfBytes);
                idx += nrOfBytes;

                if (idx >= expLen) {
                    timeout = false;
                    AnalyzeData(receivedBuff, idx, reg);
                    break;
                }

                Thread.Sleep(10);
            }

            // Caso di timeout
            if (timeout) {
                HandleError(0, reg, "");
            }
        }

        private void HandleTCPMessage(byte[] buff, int len, int expLen, ModbRegister reg) {
            string regInfo;
            byte[] receivedBuff = new byte[100];
            Exception err = new Exception();
            
            // Prelevo dati del registro da inviare
            regInfo = "Registro: 0x" + reg.mAddress.ToString("X4") + "; Nome: \"" + reg.mName + "\"; Descrizione: \"" + reg.mDescription + "\"";
            UpdateLabel(regInfo);

            // Invio i dati
            if (!mTCPChannel.SendMessage(buff, len, ref err)) {
                HandleError(2, reg, err.Message);
                return;
            }

            int read = mTCPChannel.ReadMessage(receivedBuff, 0, ReadTO, ref err);

            if (read == -1) {
                HandleError(2, reg, err.Message);
                return;
            }

            // Caso di timeout
            if (read == -2) {
                HandleError(0, reg, "");
                return;
            }

            AnalyzeData(receivedBuff, read, reg);
        }
        /// <summary>
        /// Invia un messaggio attraverso la porta seriale e gestisce la risposta
        /// </summary>
        /// <param name="buff">Messaggio da inviare attraverso la porta seriale</param>
        /// <param name="len">Lunghezza del messaggio</param>
        /// <param name="expLen">Numero di byte attesi in risposta.</param>
        private void HandleMessage(byte[] buff, int len, int expLen, ModbRegister reg) {
            if (!mTCPConnection) {
                try {
                    HandleSerialMessage(buff, len, expLen, reg);
                }
                catch (ThreadAbortException) {
                    return;
                }
                catch (Exception err) {
                    // Porta seriale persa: come per il TCP si chiude la comunicazione
                    HandleError(2, reg, err.Message);
                }
            }
            else
                HandleTCPMessage(buff, len, expLen, reg);
        }
        #endregion
    }
}
