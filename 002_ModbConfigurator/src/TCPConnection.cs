/*
 * Carries Modbus RTU-style frames over Modbus TCP on one TcpClient. SendMessage drops the two CRC
 * bytes and adds an MBAP header with a transaction number, reconnecting first if the socket is
 * down. ReadMessage polls for the reply, matches its transaction number to the one just sent and
 * returns the payload with a freshly computed CRC. Callers can therefore treat the reply as an RTU
 * frame. The parameterless Open reuses the host and port given to the last Open(host, port).
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;

namespace ModbConfigurator
{
    class TCPConnection
    {        
        private string _Host = "127.0.0.1";
        private int _Port = 502;
        private TcpClient _Client;
        /// <summary>
        /// Transaction number for the next request. It counts from 0 to 1024 and then wraps to 0,
        /// and ReadMessage depends on that range to recover the previous value.
        /// </summary>
        private int _TcpSeq;


        public string Host { get { return _Host; } }
        public int Port { get { return _Port; } }

        //-------------------------------------------------------------------------------
        public bool IsOpen()
        {
            try
            {
                if (_Client == null) return false;
                // Connected reflects the socket state after its last operation, so a peer that has
                // gone away can still read as open until a send or receive fails.
                return _Client.Connected;
            }
            catch (Exception)
            {
                return false;
            }
        }
        
        //-------------------------------------------------------------------------------
        public bool Open(ref Exception retEx)
        {
            try
            {
                _Client = new TcpClient(_Host, _Port);
            }
            catch (Exception ex)
            {
                if (_Client != null) _Client.Close();
                _Client = null;
                retEx = ex;
                return false;
            }

            return true;
        }

        //-------------------------------------------------------------------------------
        public bool Open(string host, int port, ref Exception retEx)
        {
            try
            {
                // Host and port are stored before connecting, so a later parameterless Open
                // retries the same endpoint even if this attempt fails.
                _Host = host;
                _Port = port;

                _Client = new TcpClient(host, port);
            }
            catch (Exception ex)
            {
                if (_Client != null) _Client.Close();
                _Client = null;
                retEx = ex;
                return false;
            }

            return true;
        }

        //-------------------------------------------------------------------------------
        public bool SendMessage(byte[] buff, int len, ref Exception retEx)
        {            
            bool ret = false;

            try
            {
                byte[] bytesToSend = new byte[262];

                bytesToSend[0] = (byte)((_TcpSeq & 0xFF00) >> 8);
                bytesToSend[1] = (byte)(_TcpSeq & 0x00FF);

                // Protocol identifier, always 0 for Modbus.
                bytesToSend[2] = 0;
                bytesToSend[3] = 0;

                bytesToSend[4] = (byte)((len - 2 & 0xFF00) >> 8);
                bytesToSend[5] = (byte)((len - 2) & 0x00FF);

                int i;
                int j = len - 2;
                for (i = 6; j > 0; j--)
                {
                    bytesToSend[i] = buff[i - 6];
                    i++;
                }

                int localBytes = (len + 6) - 2;

                if (! _Client.Connected)
                {
                    _Client.Close();
                    if (!Open(ref retEx))
                    {
                        return false;
                    }
                }

                _Client.Client.Send(bytesToSend, localBytes, SocketFlags.None);
                // The number advances only after a successful send, so ReadMessage can match the
                // reply against the value one below it.
                if (_TcpSeq < 1024) _TcpSeq++;
                else _TcpSeq = 0;
                
                ret = true;
            }
            catch (Exception ex)
            {
                retEx = ex;
                ret = false;
            }
            return ret;
        }

        //-------------------------------------------------------------------------------
        public int ReadMessage(byte[] buff, int offset, int readTO, ref Exception retEx)
        {
            int recvBytes = -1;

            try
            {
                // Verifico che la connessione sia aperta
                if (!_Client.Connected)
                {
                    // Errore di apertura
                    retEx = new Exception("Client non connesso");
                    return -1;
                }

                byte[] readBuff = new byte[1000];
                bool isTO = true;

                _Client.Client.ReceiveTimeout = readTO;

                DateTime currTO = DateTime.Now.AddMilliseconds(readTO);

                int tot = 0;
                // Polls every 10 ms. Partial reads pile up in readBuff until the six header bytes
                // and the pktLen bytes they announce have all arrived.
                while (currTO > DateTime.Now)
                {
                    if (_Client.Client.Available == 0)
                    {
                        System.Threading.Thread.Sleep(10);
                        continue;
                    }

                    // I pezzi della risposta si accodano a quelli gia' ricevuti
                    recvBytes = _Client.Client.Receive(readBuff, tot, readBuff.Length - tot, SocketFlags.None);
                    tot += recvBytes;

                    // Attendo minimo di 6 bytes di header
                    if (tot >= 6)
                    {
                        // Verifico TCP Seq
                        int seqNum = ((readBuff[0] << 8) & 0xFF00);
                        seqNum |= (readBuff[1] & 0x00FF);

                        // Controllo lunghezza pacchetto
                        UInt16 pktLen = (UInt16)((readBuff[4] << 8) + readBuff[5]);

                        if (tot < (pktLen + 6)) continue;

                        // Recovers the number used by the last send: after 1024 is sent the
                        // counter reads 0, so 0 maps back to 1024, and any other value drops by
                        // one.
                        int lastTcpSeq = _TcpSeq;
                        if (lastTcpSeq == 0) lastTcpSeq = 1024; // valore vecchio
                        else lastTcpSeq--; // valore vecchio

                        if (lastTcpSeq != seqNum)
                        {
                            // Sequenza TCP sbagliata, continuo a leggere
                            currTO = DateTime.Now.AddMilliseconds(readTO);
                            tot = 0;
                            System.Threading.Thread.Sleep(10);
                            continue;
                        }

                        Array.Copy(readBuff,6, buff, 0, pktLen);

                        // Devo ri-aggiungere anche CRC visto che lo calcolo e lo rimuovo in caso di Modbus TCP
                        Modbus.AppendCRC(ref buff, (uint)(pktLen + 2));

                        recvBytes = pktLen + 2;

                        isTO = false;
                        break;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                }

                // Timeout
                if (isTO)
                {
                    return -2;
                }
            }
            catch (Exception ex)
            {
                retEx = ex;
                return -1;
            }

            return recvBytes;
        }

        //-------------------------------------------------------------------------------
        public void Close()
        {
            try
            {
                _Client.Close();
            }
            catch (Exception)
            {
            }
        }              
    }
}
