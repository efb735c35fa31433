/*
 * Writes edited register values to a Modbus device and reads them back, over either a serial port
 * or a TCP socket. thSend and thRead each run a loop driven by a local step number, semaforo: 3
 * builds a request, 0 sends it, 1 waits for the reply and 2 stores the reply in the mainData
 * tables and moves to the next entry. Each loop runs only while its flag field (writeSemaforo or
 * readSemaforo) is true, and it clears that flag itself when it finishes or fails. On a failure it
 * also calls BlockSerial_CB. TCPFormat turns the RTU frame built by Modbus into a TCP request,
 * using a transaction counter that persists across calls.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using Calibrazione_taldenia;
namespace Configuratore_TALDENIA
{
	public partial class frmMain :  System.Windows.Forms.Form
	{
			/// <summary>
			/// Walks the register map table by table, with CBindex picking the table and index the
			/// entry. Each entry whose changed flag is set is written as a single register holding
			/// valAttuale. When its reply arrives, the edit is cleared and the returned value goes
			/// into valoreLettura. Unchanged entries cost no exchange at all. The pass opens by
			/// writing 0 to register 31 and closes by writing 2 to it. The loop runs on the calling
			/// thread until writeSemaforo becomes false, whether it is cleared here or elsewhere.
			/// </summary>
			public void thSend()
		{
			// Both buffers are reused for every entry. Each new frame overwrites the previous one
			// from offset 0, and frameLen and expectedLen say how many bytes of them count.
			Byte[] ToSend = new Byte[100]; //scrittura--10 segue len rd
			Byte[] ToRec = new Byte[100];  
        	UInt32 frameLen=0;
        	// Set by the Create...Message call; the serial branch waits until this many reply
        	// bytes are buffered.
        	UInt32 expectedLen=0;
        	int valRec=0;
        	bool goodCRC;
        	// cycle counts 5 ms polls spent waiting for the current reply. errore counts failed
        	// attempts since the last good reply and aborts the pass when it reaches 3.
        	UInt32 cycle=0;
        	UInt32 errore=0;  
        	// The single register to write, high byte first, as Modbus sends registers.
        	byte[] value=new byte[2];
        	DialogResult risultato;
			//	sync		
			//	comunication
			int semaforo=3;
			//controllo completamento 
			int CBindex=9;//serve per programmare la casella finita e ripartire dalla seguente
			// index is the position inside the current table. It returns to 0 whenever CBindex
			// moves on, and CBindex starts at 9, the step that writes register 31.
			int index=0;//valore del registro che sto scrivendo nel metodo http.dac1
			// The flag is polled once per pass, so clearing it stops the loop after the current
			// step.
			while (this.writeSemaforo==true)
			{
				// Build step. When an entry is unchanged, semaforo stays 3, the outer switch below
				// does nothing, and the next pass looks at the following entry.
				if(semaforo==3)//se sono in questo stato leggo dati con questo posso controllare che in qualsiasi stato in cui si trovi posso leggere il dato attuale
				{
					switch (CBindex)
					{           
						case 9:
							// Register 31 is written with 0 before any table value is sent.
							value[0]=0;
							value[1]=0;
							Modbus.CreateWriteHoldRegsMessage(mainData.serial.modbusAddress, false,Convert.ToUInt16(31), value,1,ref ToSend, ref frameLen , ref expectedLen);
							semaforo=0;
							break; //caso iniziale scrivo il registro di protezione
						//prima parte
						//caso0 dac1
						case DAC_1:
							// The eight DAC tables are handled identically, nine entries each.
							if(this.mainData.Dac1[index].changed)
							{
								// Splits the 16-bit value big-endian: valAttuale 0x1234 gives
								// value[0]=0x12 and value[1]=0x34.
								value[0]=(byte)((this.mainData.Dac1[index].valAttuale>>8)&0x0ff);
								value[1]=(byte)(this.mainData.Dac1[index].valAttuale &0x0ff);
							Modbus.CreateWriteHoldRegsMessage(mainData.serial.modbusAddress, false, Convert.ToUInt16(this.mainData.Dac1[index].address),value, 1, ref ToSend, ref frameLen, ref expectedLen); // dac 1
								semaforo=0;
							}
							else
							{
								// Skipped entries still advance index and the progress bar, so the
								// bar moves once per entry whether or not it was written.
								index++;
								UpdateProgressBar_CB();
								if (index == 9)
								{
									// After the ninth entry (index 0 to 8), the pass moves to the
									// next table.
									CBindex++;
									index=0;	
								}
								Thread.Sleep(5);
							}							break;
						//caso 1 dac2
						case DAC_2:
							if(this.mainData.Dac2[index].changed)
							{
								value[0]=(byte)((this.mainData.Dac2[index].valAttuale>>8)&0x0ff);
								value[1]=(byte)(this.mainData.Dac2[index].valAttuale &0x0ff);
							Modbus.CreateWriteHoldRegsMessage(mainData.serial.modbusAddress, false, Convert.ToUInt16(this.mainData.Dac2[index].address),value, 1, ref ToSend, ref frameLen, ref expectedLen); // dac2
								semaforo=0;
							}
							else
							{
								index++;
								UpdateProgressBar_CB();
								if (index == 9)
								{
									CBindex++;
									index=0;	
								}
								Thread.Sleep(5);
							}				
							break;
						//caso 2 dac3
						case DAC_3:
							if(this.mainData.Dac3[index].changed)
							{
								value[0]=(byte)((this.mainData.Dac3[index].valAttuale>>8)&0x0ff);
								value[1]=(byte)(this.mainData.Dac3[index].valAttuale &0x0ff);
							Modbus.CreateWriteHoldRegsMessage(mainData.serial.modbusAddress, false, Convert.ToUInt16(this.mainData.Dac3[index].address),value, 1, ref ToSend, ref frameLen, ref expectedLen); // dac3
								semaforo=0;
							}
							else
							{
								index++;
								UpdateProgressBar_CB();
								if (index == 9)
								{
									CBindex++;
									index=0;	
								}
								Thread.Sleep(5);
							}
							break;
						//caso 3 dac4
						case DAC_4:
							if(this.mainData.Dac4[index].changed)
							{
								value[0]=(byte)((this.mainData.Dac4[index].valAttuale>>8)&0x0ff);
								value[1]=(byte)(this.mainData.Dac4[index].valAttuale &0x0ff);
							Modbus.CreateWriteHoldRegsMessage(mainData.serial.modbusAddress, false, Convert.ToUInt16(this.mainData.Dac4[index].address),value, 1, ref ToSend, ref frameLen, ref expectedLen); // dac4
								semaforo=0;
							}
							else
							{
								index++;
								UpdateProgressBar_CB();
								if (index == 9)
								{
									CBindex++;
									index=0;	
								}
								Thread.Sleep(5);
							}
							break;
						//caso 4 dac5
						case DAC_5:
							if(mainData.Dac5[index].changed)
							{
								value[0]=(byte)((mainData.Dac5[index].valAttuale>>8)&0x0ff);
								value[1]=(byte)(mainData.Dac5[index].valAttuale &0x0ff);
							Modbus.CreateWriteHoldRegsMessage(mainData.serial.modbusAddress, false, Convert.ToUInt16(mainData.Dac5[index].address),value, 1, ref ToSend, ref frameLen, ref expectedLen); // dac5
								semaforo=0;
							}
							else
							{
								index++;
								UpdateProgressBar_CB();
								if (index == 9)
								{
									CBindex++;
									index=0;	
								}
								Thread.Sleep(5);
							}
							break;
						//caso 5 dac6
						case DAC_6:
							if(mainData.Dac6[index].changed)
							{
								value[0]=(byte)((mainData.Dac6[index].valAttuale>>8)&0x0ff);
								value[1]=(byte)(mainData.Dac6[index].valAttuale &0x0ff);
							Modbus.CreateWriteHoldRegsMessage(mainData.serial.modbusAddress, false, Convert.ToUInt16(mainData.Dac6[index].address),value, 1, ref ToSend, ref frameLen, ref expectedLen); // dac6
								semaforo=0;
							}
							else
							{
								index++;
								UpdateProgressBar_CB();
								if (index == 9)
								{
									CBindex++;
									index=0;	
								}
								Thread.Sleep(5);
							}
							break;
						//caso 6 dac7
						case DAC_7:
							if(mainData.Dac7[index].changed)
							{
								value[0]=(byte)((mainData.Dac7[index].valAttuale>>8)&0x0ff);
								value[1]=(byte)(mainData.Dac7[index].valAttuale &0x0ff);
							Modbus.CreateWriteHoldRegsMessage(mainData.serial.modbusAddress, false, Convert.ToUInt16(mainData.Dac7[index].address),value, 1, ref ToSend, ref frameLen, ref expectedLen); // dac7
								semaforo=0;
							}
							else
							{
								index++;
								UpdateProgressBar_CB();
								if (index == 9)
								{
									CBindex++;
									index=0;	
								}
								Thread.Sleep(5);
							}
							break;
						//caso 7 dac8
						case DAC_8:
							if(mainData.Dac8[index].changed)
							{
								value[0]=(byte)((mainData.Dac8[index].valAttuale>>8)&0x0ff);
								value[1]=(byte)(mainData.Dac8[index].valAttuale &0x0ff);
							Modbus.CreateWriteHoldRegsMessage(mainData.serial.modbusAddress, false, Convert.ToUInt16(mainData.Dac8[index].address),value, 1, ref ToSend, ref frameLen, ref expectedLen); // dac8
								semaforo=0;
							}
							else
							{
								index++;
								UpdateProgressBar_CB();
								if (index == 9)
								{
									CBindex++;
									index=0;	
								}
								Thread.Sleep(5);
							}
							break;
						//caso 8 kv
						case Kv:
							// This table has two entries, so index stops at 2 rather than 9.
							if(mainData.Kv[index].changed)
							{
								value[0]=(byte)((mainData.Kv[index].valAttuale>>8)&0x0ff);
								value[1]=(byte)(mainData.Kv[index].valAttuale &0x0ff);
							Modbus.CreateWriteHoldRegsMessage(mainData.serial.modbusAddress, false, Convert.ToUInt16(mainData.Kv[index].address),value, 1, ref ToSend, ref frameLen, ref expectedLen); // Kv
								semaforo=0;
							}
							else
							{
								index++;
								UpdateProgressBar_CB();
								if (index == 2)
								{
									CBindex++;
									index=0;	
								}
								Thread.Sleep(5);
							}
							break;
						//caso 9 ki
						case Ki:
							if(mainData.Ki[index].changed)
							{
								value[0]=(byte)((mainData.Ki[index].valAttuale>>8)&0x0ff);
								value[1]=(byte)(mainData.Ki[index].valAttuale &0x0ff);
							Modbus.CreateWriteHoldRegsMessage(mainData.serial.modbusAddress, false, Convert.ToUInt16(mainData.Ki[index].address),value, 1, ref ToSend, ref frameLen, ref expectedLen); // Ki
								semaforo=0;
							}
							else
							{
								index++;
								UpdateProgressBar_CB();
								if (index == 2)
								{
									CBindex++;
									index=0;	
								}
								Thread.Sleep(5);
							}
							break;
							//caso 10 slave address
						case ModbusAddr:
							if(mainData.AddModbus[index].changed)
							{
								// The high byte is the constant 0xAA and the low byte is the new
								// address; the reply step subtracts 0xAA00 again.
								value[0]= 0xAA;
								value[1]=(byte)(mainData.AddModbus[index].valAttuale  &0x0ff);
							Modbus.CreateWriteHoldRegsMessage(mainData.serial.modbusAddress, false, Convert.ToUInt16(mainData.AddModbus[index].address), value, 1, ref ToSend, ref frameLen, ref expectedLen); // ModbusAdd 
								semaforo=0;
							}
							else
							{
								index++;
								UpdateProgressBar_CB();
								if (index == 1)
								{
									CBindex++;
									index=0;	
								}
								Thread.Sleep(5);
							}
							break;
							//caso 11 baudrate
						case SerBaudrate:
							if(mainData.SerBaudrate[index].changed)
							{
								// Only the low 8 bits are sent, with a zero high byte: valAttuale
								// 0x0103 goes out as 0x0003.
								value[0]= (byte)(0x0);
								value[1]= (byte)(mainData.SerBaudrate[index].valAttuale & 0x0ff);
							Modbus.CreateWriteHoldRegsMessage(mainData.serial.modbusAddress, false, Convert.ToUInt16(mainData.SerBaudrate[index].address), value, 1, ref ToSend, ref frameLen, ref expectedLen); // Baudrate 
								semaforo=0;
							}
							else
							{
								index++;
								UpdateProgressBar_CB();
								if (index == 1)
								{
									CBindex++;
									index=0;	
								}
								Thread.Sleep(5);
							}
							break;
							//caso 12 parity
						case SerParity:
							if(mainData.SerParity[index].changed)
							{
								value[0]= (byte)(0x0);
								value[1]=(byte)(mainData.SerParity[index].valAttuale & 0x0ff);
							Modbus.CreateWriteHoldRegsMessage(mainData.serial.modbusAddress, false, Convert.ToUInt16(mainData.SerParity[index].address), value, 1, ref ToSend, ref frameLen, ref expectedLen); // Parity 
								semaforo=0;
							}
							else
							{
								index++;
								UpdateProgressBar_CB();
								if (index == 1)
								{
									CBindex++;
									index=0;	
								}
								Thread.Sleep(5);
							}
							break;
							//caso 13 stop bit
						case SerStop:
							if(mainData.SerStop[index].changed)
							{
								value[0]= (byte)(0x0);
								value[1]= (byte)(mainData.SerStop[index].valAttuale & 0x0ff);
							Modbus.CreateWriteHoldRegsMessage(mainData.serial.modbusAddress, false, Convert.ToUInt16(mainData.SerStop[index].address), value, 1, ref ToSend, ref frameLen, ref expectedLen); // Stop bit 
								semaforo=0;
							}
							else
							{
								index++;
								UpdateProgressBar_CB();
								if (index == 1)
								{
									CBindex++;
									// Stepping by two goes from SerStop straight to Matricola, so no
									// case 25 is ever reached.
									CBindex++;
									index=0;
								}
								Thread.Sleep(5);
							}
							break;
							//caso 15 matricola scheda
						case Matricola:
							// When MatricolaEnab is false, none of the 20 entries is written, even
							// if changed; they are all stepped over in the else branch.
							if(MatricolaEnab==true)
							{
								
                                    if(mainData.Matricola[index].changed)
							        {
								        value[0]=(byte)((mainData.Matricola[index].valAttuale>>8)&0x0ff);
								        value[1]=(byte)(mainData.Matricola[index].valAttuale&0x0ff);
							        Modbus.CreateWriteHoldRegsMessage(mainData.serial.modbusAddress, false, Convert.ToUInt16(mainData.Matricola[index].address),value, 1, ref ToSend, ref frameLen, ref expectedLen); // tabella valori
								    semaforo=0;
							    }
							    else
							    {
								    index++;
								    UpdateProgressBar_CB();
								    if (index == 20)
								    {
									    CBindex++;
									    index=0;	
								    }
								    Thread.Sleep(5);
							    }
                            
							}
							else
							{
								// Steps through all 20 entries without sending, keeping the
								// progress bar count the same as for a real write.
								index++;
								UpdateProgressBar_CB();
								if (index == 20)
								{
									CBindex++;
									index=0;	
								}
								Thread.Sleep(5);
							}
							break;
						// Reached from Ki and followed by ModbusAddr, whatever its position in
						// the switch.
						case Inserzione: //inserzione
							if(mainData.Inserzione[index].changed)
							{
								//inserzione
								value[0]=(byte)((mainData.Inserzione[index].valAttuale>>8)&0x0ff);
								value[1]=(byte)(mainData.Inserzione[index].valAttuale&0x0ff);
							Modbus.CreateWriteHoldRegsMessage(mainData.serial.modbusAddress, false, Convert.ToUInt16(mainData.Inserzione[index].address),value, 1, ref ToSend, ref frameLen, ref expectedLen); // tabella valori
								semaforo=0;
							}
							else
							{
								index++;
								UpdateProgressBar_CB();
								if (index == 1)
								{
									CBindex++;
									index=0;	
								}
								Thread.Sleep(5);
							}
							break;
						// Closing step: register 31 is written with 2, and its reply in state 2
						// ends the loop.
						case 27:
							//caso ultimo cambio protezione
							value[0]=0;
							value[1]=2;
							Modbus.CreateWriteHoldRegsMessage(mainData.serial.modbusAddress, false,Convert.ToUInt16(31), value,1,ref ToSend, ref frameLen , ref expectedLen);
							semaforo=0;
							break;
					}
				}
				// When the build step has just set semaforo to 0, the frame is sent in the same
				// loop pass.
				switch (semaforo)
				{
					case 0:
                        if (mainData.serial.ethernetMode)
                        {
							try{
                            // TCPFormat drops the 2 CRC bytes and adds a 6-byte header, so the TCP
                            // request is frameLen+4 bytes long.
                            Sok.Send(TCPFormat(ToSend, frameLen), 0, Convert.ToUInt16(frameLen+4), SocketFlags.None);
                            semaforo = 1;
							}
							catch{
								 // Any send error ends the method with return, which skips
								 // UpdateVideo_CB at the end of the loop.
								 Console.WriteLine("errore di lettura uscita di emergenza attuata si salvi chi può");
                                this.writeSemaforo = false;
                                BlockSerial_CB();
                                return;
								}
                        }
                        else
                        {
							try{
                            // Clears stale bytes so that BytesToRead counts only the reply to this
                            // request.
                            spMain.DiscardInBuffer();
                            spMain.Write(ToSend, 0, Convert.ToUInt16(frameLen));
                            semaforo = 1;
							}
							catch{
								 Console.WriteLine("errore di lettura uscita di emergenza attuata si salvi chi può");
                                this.writeSemaforo = false;
                                BlockSerial_CB();
                                return;
								}
                        }
                        break;
					case 1:
                        if (mainData.serial.ethernetMode)
                        {
                            if (Sok != null)
                            {
                                try
                                {
                                    // A single Receive is taken as the whole reply, and the call
                                    // blocks until data arrives.
                                    Sok.Receive(ToRec);
                                    // The TCP reply is not CRC-checked; only the serial branch
                                    // below checks it.
                                    valRec = Modbus.SignedExtractDataEth(ToRec, expectedLen, 0, 0);
                                    semaforo = 2;
                                    // expectedLen is rebuilt with the next frame, so resetting it
                                    // here does not affect later waits.
                                    expectedLen = 0;
                                    cycle = 0;
                                    errore = 0;
                                }
								catch{
								 Console.WriteLine("errore di lettura uscita di emergenza attuata si salvi chi può");
                                this.writeSemaforo = false;
                                BlockSerial_CB();
                                return;
								}
                            }
                        }
                        else
                        {
                            // Nothing is read until the whole expected reply is buffered; each
                            // pass that finds less waits 5 ms and counts a cycle.
                            // BytesToRead throws too once the port is gone.
                            try
                            {
                                // If fewer bytes than expected are buffered, nothing is read; the
                                // pass falls through to the sleep and cycle count below.
                                if (spMain.BytesToRead >= expectedLen)
                                {
                                spMain.Read(ToRec, 0, (int)expectedLen);
                                spMain.DiscardInBuffer();
                                goodCRC = Modbus.IsCRCCorrect(ToRec, expectedLen);
                                // A bad CRC sends the same entry again, because CBindex and index
                                // are left as they are and semaforo goes back to 3.
                                if (goodCRC == false)
                                {
                                    semaforo = 3;
                                    errore += 1;
                                    Console.WriteLine("ERRORE");
                                    risultato = MessageBox.Show("Lettura in errore.", "Attenzione", MessageBoxButtons.RetryCancel);
                                    if (risultato == DialogResult.Retry)
                                        cycle = 0;
                                    else
                                    {
                                        // Cancel resets the position and stops the loop, and
                                        // BlockSerial_CB is called.
                                        index = 0;
                                        CBindex = 0;
                                        this.writeSemaforo = false;
                                        BlockSerial_CB();
                                    }
                                    // This break leaves the outer switch, so this pass skips the 5
                                    // ms sleep and the timeout and error checks below.
                                    break;
 };
                                valRec = Modbus.SignedExtractData(ToRec, expectedLen, 0, 0);
                                semaforo = 2;
                                expectedLen = 0;
                                cycle = 0;
                                errore = 0;
                                }
                            }
                            catch{
                                 Console.WriteLine("errore di lettura uscita di emergenza attuata si salvi chi può");
                                this.writeSemaforo = false;
                                BlockSerial_CB();
                                return;
                            }
                        }
						// This is reached on every pass in state 1, including the pass that just
						// got a good reply (cycle is then counted from 0 to 1).
						Thread.Sleep(5);
                        cycle += 1;
                        // 400 polls of 5 ms each is at least 2 seconds without a complete reply.
                        // Retry sends the same entry again and counts one error.
                        if (cycle == 400)
                        {
                            risultato = MessageBox.Show("Lettura in errore.", "Attenzione", MessageBoxButtons.RetryCancel);
                            if (risultato == DialogResult.Retry)
                            {
                                errore += 1;
                                semaforo = 3;		
						   		cycle = 0;        
                            }
                            else
                            {
                                index = 0;
                                CBindex = 0;
                                this.writeSemaforo = false;
                                BlockSerial_CB();
                            }
                        }
						
                        // Three failures in a row, whether CRC or timeout, end the pass; any good
                        // reply in between resets errore to 0.
                        if (errore == 3)
                        {
                            MessageBox.Show("Lettura fallita, controllare la connessione.", "Attenzione!");
                            index = 0;
                            CBindex = 0;
                            this.writeSemaforo = false;
                            BlockSerial_CB();
                            break;
                        }
						
                        break;
                    case 2://controlla numero registro

						// Records the reply for the entry that was just sent, using the same
						// CBindex and index as the build step.
						switch (CBindex)
						{
							// The opening write of register 31 touches no table; the reply only
							// moves the pass on to the first table.
							case 9:
								CBindex++;
								break;	
							// The reply to the closing write ends the loop, which then runs
							// UpdateVideo_CB.
							case 27:
								CBindex=0;
								index=0;
								this.writeSemaforo=false;
								break;
                            case DAC_1:
                                // The pending edit is cleared, so a later pass skips this entry
                                // until it is edited again.
                                this.mainData.Dac1[index].valAttuale = 0;
								this.mainData.Dac1[index].changed = false;
								// The value is cast to Int16, keeping the low 16 bits of valRec.
								this.mainData.Dac1[index].valoreLettura = (Int16)valRec;
								index++;
								UpdateProgressBar_CB();
								if (index == 9)
								{
									// Goes to DAC_2 directly; the other cases step with CBindex++ to
									// the same result.
									CBindex = DAC_2;
									index = 0;	
								}
								break;
							case DAC_2:
                                this.mainData.Dac2[index].valAttuale = 0;
								this.mainData.Dac2[index].changed = false;
								this.mainData.Dac2[index].valoreLettura = (Int16)valRec;	
								index++;
								UpdateProgressBar_CB();
								if (index == 9)
								{
									CBindex++;
									index=0;	
								}
								break;
							case DAC_3:
                                this.mainData.Dac3[index].valAttuale = 0;
								this.mainData.Dac3[index].changed = false;
								this.mainData.Dac3[index].valoreLettura = (Int16)valRec;	
								index++;
								UpdateProgressBar_CB();
								if (index == 9)
								{
									CBindex++;
									index=0;	
								}
								break;
							case DAC_4:
                                this.mainData.Dac4[index].valAttuale = 0;
								this.mainData.Dac4[index].changed = false;
								this.mainData.Dac4[index].valoreLettura = (Int16)valRec;	
								index++;
								UpdateProgressBar_CB();
								if (index == 9)
								{
									CBindex++;
									index=0;	
								}
								break;
							case DAC_5:
                                this.mainData.Dac5[index].valAttuale = 0;
								this.mainData.Dac5[index].changed = false;
								this.mainData.Dac5[index].valoreLettura = (Int16)valRec;	
								index++;
								UpdateProgressBar_CB();
								if (index == 9)
								{
									CBindex++;
									index=0;	
								}
								break;
							case DAC_6:
                                this.mainData.Dac6[index].valAttuale = 0;
								this.mainData.Dac6[index].changed = false;
								this.mainData.Dac6[index].valoreLettura = (Int16)valRec;	
								index++;
								UpdateProgressBar_CB();
								if (index == 9)
								{
									CBindex++;
									index=0;	
								}
								break;
							case DAC_7:
                                this.mainData.Dac7[index].valAttuale = 0;
								this.mainData.Dac7[index].changed = false;
								this.mainData.Dac7[index].valoreLettura = (Int16)valRec;	
								index++;
								UpdateProgressBar_CB();
								if (index == 9)
								{
									CBindex++;
									index=0;	
								}
								break;
							case DAC_8:
                                this.mainData.Dac8[index].valAttuale = 0;
								this.mainData.Dac8[index].changed = false;
								this.mainData.Dac8[index].valoreLettura = (Int16)valRec;	
								index++;
								UpdateProgressBar_CB();
								if (index == 9)
								{
									CBindex++;
									index=0;	
								}
								break;
							case Kv:
                                this.mainData.Kv[index].valAttuale = 0;
								this.mainData.Kv[index].changed = false;
								this.mainData.Kv[index].valoreLettura = (Int16)valRec;	
								index++;
								UpdateProgressBar_CB();
								if (index == 2)
								{
									CBindex++;
									index=0;	
								}
								break;
							case Ki:
                                this.mainData.Ki[index].valAttuale = 0;
								this.mainData.Ki[index].changed = false;
								this.mainData.Ki[index].valoreLettura = (Int16)valRec;	
								index++;
								UpdateProgressBar_CB();
								if (index == 2)
								{
									CBindex++;
									index=0;	
								}
								break;
							case Inserzione:
                                this.mainData.Inserzione[index].valAttuale = 0;
								this.mainData.Inserzione[index].changed = false;
								this.mainData.Inserzione[index].valoreLettura = (Int16)valRec;	
								index++;
								UpdateProgressBar_CB();
								if (index == 1)
								{
									CBindex++;
									index=0;	
								}
								break;
							case ModbusAddr: //slave address
								this.mainData.AddModbus[index].valAttuale = 0;
								this.mainData.AddModbus[index].changed = false;
								// Removes the 0xAA00 placed in the high byte of the request: a
								// valRec of 0xAA05 gives 5.
								this.mainData.AddModbus[index].valoreLettura = (Int16)(valRec-0xAA00);
							
								MessageBox.Show("Attenzione: Indirizzo modbus modificato! Nuovo indirizzo: "+ this.mainData.AddModbus[index].valoreLettura.ToString());	
		
								// After an address change the pass stops here, so the tables after
								// it and the closing write of register 31 are not sent in this
								// pass.
								index = 0;
								CBindex = 0;
								this.writeSemaforo = false;
								BlockSerial_CB();
								break;
							case SerBaudrate://baudrate
								this.mainData.SerBaudrate[index].valAttuale = 0;
								this.mainData.SerBaudrate[index].changed = false;
								this.mainData.SerBaudrate[index].valoreLettura = (Int16)valRec;	
								index++;
								UpdateProgressBar_CB();
								if (index == 1)
								{
									CBindex++;
									index=0;	
								}
								break;
							case SerParity://Parity
								this.mainData.SerParity[index].valAttuale = 0;
								this.mainData.SerParity[index].changed = false;
								this.mainData.SerParity[index].valoreLettura = (Int16)valRec;	
								index++;
								UpdateProgressBar_CB();
								if (index == 1)
								{
									CBindex++;
									index=0;	
								}
								break;
							case SerStop://Stop bit
								this.mainData.SerStop[index].valAttuale = 0;
								this.mainData.SerStop[index].changed = false;
								this.mainData.SerStop[index].valoreLettura = (Int16)valRec;	
								index++;
								UpdateProgressBar_CB();
								if (index == 1)
								{
									// This step must match the one in the build switch, or the two
									// switches would disagree about which table comes next.
									CBindex+=2;
									index=0;	
								}
								break;
							case Matricola:
								//matricola scheda
								this.mainData.Matricola[index].valAttuale = 0;
								this.mainData.Matricola[index].changed = false;
								// Each of the 20 entries is stored as it arrives, and the table is
								// done when index reaches 20.
								this.mainData.Matricola[index].valoreLettura = (Int16)valRec;
								index++;
								UpdateProgressBar_CB();
								if (index == 20)
								{
									CBindex++;
									index=0;	
								}
								break;
						}
						Thread.Sleep(5);
                        // Goes back to the build step for the next entry.
                        semaforo = 3;
                        break;
                    // Nothing to do here: the frame for state 3 was already built at the top of
                    // the loop.
                    case 3:
                        break;
                    default:
                        Console.WriteLine("fava");
                        break;
                }
			}
			// Runs after a normal end, a Cancel or an abort after three errors, but not after an
			// exception, which returns earlier.
			UpdateVideo_CB();
			Console.WriteLine("Fine scrittura");
			Console.WriteLine("stop: " +DateTime.Now.Minute +" "+ DateTime.Now.Second +" "+ DateTime.Now.Millisecond);
		}
		
		/// <summary>
		/// Runs on a worker thread while readSemaforo stays true: the counterpart of thSend. Every
		/// entry of the register map is read in order with a function 03 request (semaforo 3 =
		/// build the frame, 0 = send, 1 = wait for the reply, 2 = store the first register in
		/// valoreLettura); after the last entry readSemaforo is cleared and the values are shown.
		/// </summary>
		public void thRead()
		{
			Byte[] ToSend = new Byte[100];
			Byte[] ToRec = new Byte[100];
			UInt32 frameLen=0;
			UInt32 expectedLen=0;
			int valRec=0;
			bool goodCRC;
			UInt32 cycle=0;
			UInt32 errore=0;
			DialogResult risultato;
			// The loop starts at state 3, so the first request is built on the first pass.
			int semaforo=3;
			// Tables in reading order, 102 entries in all; the arrays are shared with mainData,
			// so what is stored here is what UpdateVideo_CB shows.
			dataStruct[][] tabelle = { mainData.Dac1, mainData.Dac2, mainData.Dac3, mainData.Dac4, mainData.Dac5, mainData.Dac6, mainData.Dac7, mainData.Dac8,
				mainData.Kv, mainData.Ki, mainData.Inserzione, mainData.AddModbus, mainData.SerBaudrate, mainData.SerParity, mainData.SerStop, mainData.VsTaldenia, mainData.Matricola };
			// CBindex indexes tabelle directly here, unlike thSend, whose CBindex values are case
			// labels.
			int CBindex=0;
			int index=0;
			while (this.readSemaforo==true)
			{
				switch (semaforo)
				{
					case 3:
						// Asks for the entry's points registers starting at its address; only the
						// first value ends up stored.
						Modbus.CreateReadHoldRegsMessage(mainData.serial.modbusAddress, tabelle[CBindex][index].address, tabelle[CBindex][index].points, ref ToSend, ref frameLen, ref expectedLen);
						semaforo=0;
						break;
					case 0:
						try
						{
							if (mainData.serial.ethernetMode)
								Sok.Send(TCPFormat(ToSend, frameLen), 0, Convert.ToUInt16(frameLen+4), SocketFlags.None);
							else
							{
								// Clears stale bytes so that the wait below counts only this
								// reply.
								spMain.DiscardInBuffer();
								spMain.Write(ToSend, 0, Convert.ToUInt16(frameLen));
							}
							semaforo = 1;
						}
						catch
						{
							Console.WriteLine("errore di lettura uscita di emergenza attuata si salvi chi può");
							this.readSemaforo = false;
							BlockSerial_CB();
							return;
						}
						break;
					case 1:
						try
						{
							if (mainData.serial.ethernetMode)
							{
								if (Sok != null)
								{
									// Blocks until data arrives and treats one Receive as the
									// whole reply, without a CRC check.
									Sok.Receive(ToRec);
									valRec = Modbus.SignedExtractDataEth(ToRec, expectedLen, 0, 0);
									semaforo = 2;
									cycle = 0;
									errore = 0;
								}
							}
							else if (spMain.BytesToRead >= expectedLen)
							{
								spMain.Read(ToRec, 0, (int)expectedLen);
								spMain.DiscardInBuffer();
								goodCRC = Modbus.IsCRCCorrect(ToRec, expectedLen);
								if (goodCRC == false)
								{
									// Same as thSend: Retry rebuilds the frame of the same entry.
									semaforo = 3;
									errore += 1;
									risultato = MessageBox.Show("Lettura in errore.", "Attenzione", MessageBoxButtons.RetryCancel);
									if (risultato == DialogResult.Retry)
										cycle = 0;
									else
									{
										this.readSemaforo = false;
										BlockSerial_CB();
									}
									// Leaves the switch, skipping the sleep and the timeout count
									// for this pass.
									break;
								}
								valRec = Modbus.SignedExtractData(ToRec, expectedLen, 0, 0);
								semaforo = 2;
								cycle = 0;
								errore = 0;
							}
						}
						catch
						{
							Console.WriteLine("errore di lettura uscita di emergenza attuata si salvi chi può");
							this.readSemaforo = false;
							BlockSerial_CB();
							return;
						}
						Thread.Sleep(5);
						cycle += 1;
						// At least 2 seconds (400 × 5 ms) without a full reply. Retry counts one
						// error and asks for the same entry again.
						if (cycle == 400)
						{
							risultato = MessageBox.Show("Lettura in errore.", "Attenzione", MessageBoxButtons.RetryCancel);
							if (risultato == DialogResult.Retry)
							{
								errore += 1;
								semaforo = 3;
								cycle = 0;
							}
							else
							{
								this.readSemaforo = false;
								BlockSerial_CB();
							}
						}
						// Three failures without a good reply in between stop the read.
						if (errore == 3)
						{
							MessageBox.Show("Lettura fallita, controllare la connessione.", "Attenzione!");
							this.readSemaforo = false;
							BlockSerial_CB();
						}
						break;
					case 2:
						// As in thSend, the value read replaces any pending edit of the entry.
						tabelle[CBindex][index].valAttuale = 0;
						tabelle[CBindex][index].changed = false;
						// Stored into the shared mainData arrays, where UpdateVideo_CB finds it.
						tabelle[CBindex][index].valoreLettura = (Int16)valRec;
						index++;
						UpdateProgressBar_CB();
						// The end of each table comes from its array length, for example 9 for
						// Dac1 or 20 for Matricola.
						if (index == tabelle[CBindex].Length)
						{
							CBindex++;
							index=0;
							// After the last table the flag is cleared, so the loop ends and the
							// values are shown.
							if (CBindex == tabelle.Length)
								this.readSemaforo=false;
						}
						Thread.Sleep(5);
						semaforo = 3;
						break;
				}
			}
			UpdateVideo_CB();
			Console.WriteLine("Fine lettura");
		}

		/// <summary>
		/// Shared by every TCP request from either thread. It is incremented before use, so the
		/// first request carries 1, and it wraps back to 0 after 65535.
		/// </summary>
		private UInt16 transazione = 0;

		/// <summary>
		/// Wraps an RTU frame of frameLen bytes as a Modbus TCP request: transaction id, protocol 0
		/// and the length of the frame without its CRC, then the frame without its two CRC bytes,
		/// frameLen+4 bytes in all.
		/// </summary>
		private byte[] TCPFormat(byte[] frame, UInt32 frameLen)
		{
			byte[] tcp = new byte[frameLen + 4];
			// Bytes 2 and 3, the protocol id, stay 0 because the new array starts zeroed.
			transazione++;
			tcp[0] = (byte)(transazione >> 8);
			tcp[1] = (byte)(transazione & 0xFF);
			// The length field counts the unit address and PDU. For an 8-byte read frame it is 6,
			// and the request is 12 bytes.
			tcp[4] = (byte)((frameLen - 2) >> 8);
			tcp[5] = (byte)((frameLen - 2) & 0xFF);
			// Copies the frame from offset 6, leaving out its last two bytes, which are the CRC.
			Array.Copy(frame, 0, tcp, 6, frameLen - 2);
			return tcp;
		}
	}//fine classe
}//fine namespace
