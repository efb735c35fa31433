/*
 * Declares the data shapes of the main form. dataStruct is one register entry with an address, a
 * point count, two Int16 values and a changed flag. mainStruct groups one such array per named
 * register set together with the connection settings. settingsProg carries the serial or Ethernet
 * parameters that frmSettings edits.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using IniClassReadWrite;

namespace Configuratore_TALDENIA
{
    public partial class frmMain : Form
    {
        public struct dataStruct
        {
            public UInt16 address;
            public UInt16 points;
            public Int16 valAttuale;
            public Int16 valoreLettura;
            public bool changed;
        }

        public struct mainStruct
        {
            public dataStruct[] Dac1;
            public dataStruct[] Dac2;
            public dataStruct[] Dac3;
            public dataStruct[] Dac4;
            public dataStruct[] Dac5;
            public dataStruct[] Dac6;
            public dataStruct[] Dac7;
            public dataStruct[] Dac8;
            public dataStruct[] Kv;
            public dataStruct[] Ki;
            public dataStruct[] Inserzione;
            public dataStruct[] Matricola;
            public dataStruct[] AddModbus;
            public dataStruct[] SerBaudrate;
            public dataStruct[] SerParity;
            public dataStruct[] SerStop;
            public dataStruct[] VsTaldenia;
            public settingsProg serial;
        }

        public struct settingsProg
        {
            public string PortName;
            public Int32 BaudRate;
            public int WriteTimeout, ReadTimeout;
            public byte modbusAddress;
            public Parity Parity;
            public StopBits StopBits;
            public Handshake Handshake;
            public bool ethernetMode;
            /// <summary>
            /// A dotted address that frmSettings builds when ethernetMode is on; it is set to an
            /// empty string when ethernetMode is off.
            /// </summary>
            public string address;
            public bool matricolaWriteAbil;
        }

        delegate void BlockSerial();
        delegate void UpdateProgressBar();
        delegate void UpdateVideo();
    }
}
