/*
 * Builds and checks Modbus RTU frames in byte buffers supplied by the caller. The request builders
 * fill the function bytes, append the CRC-16 and report the frame length together with the
 * expected reply length. IsCRCCorrect validates a received frame, and ExtractData reads 16-bit
 * values from a read reply. No method resizes the buffers, so they must already be large enough.
 */
using System;

namespace ModbConfigurator
{
    class Modbus
    {
        //---------------------------------------------------------------------------
        private static ushort CalcCRC(byte[] buffer, uint bufferLen)
        {
            uint pos;
            uint j;
            ushort crc = 0xffff;

            for (pos = 0; pos < bufferLen; pos++)
            {
                crc = (ushort)(crc ^ buffer[pos]);

                for (j = 8; j != 0; j--)
                {
                    ushort temp = crc;
                    crc >>= 1;
                    if ((temp & 1) != 0)
                    {
                        crc ^= 0xA001;
                    }
                }
            }

            return crc;
        }


        //---------------------------------------------------------------------------
        public static void AppendCRC(ref byte[] buffer, uint bufferLen)
        {
            ushort crc = CalcCRC(buffer, bufferLen - 2);

            buffer[bufferLen - 2] = (byte)(crc & 0xFF);
            buffer[bufferLen - 1] = (byte)((crc >> 8) & 0xFF);
        }

        //---------------------------------------------------------------------------
        public static bool IsCRCCorrect(byte[] buffer, uint bufferLen)
        {
            if (bufferLen < 2) return false;

            ushort crc = CalcCRC(buffer, bufferLen - 2);
            byte crcLo = (byte)(crc & 0xFF);
            byte crcHi = (byte)((crc>>8) & 0xFF);

            return ((buffer[bufferLen - 2] == crcLo) && (buffer[bufferLen - 1] == crcHi));
        }      

        //---------------------------------------------------------------------------
        public static void CreateReadHoldRegsMessage(byte devAddr, ushort startAddr, ushort pointCntr, ref byte[] buffer, ref uint bufferLen, ref uint expLen)
        {
            buffer[0] = devAddr;
            buffer[1] = 0x03;
            buffer[2] = (byte)((startAddr >> 8) & 0xFF);
            buffer[3] = (byte)((startAddr) & 0xFF);
            buffer[4] = (byte)((pointCntr >> 8) & 0xFF);
            buffer[5] = (byte)((pointCntr) & 0xFF);

            AppendCRC(ref buffer, 8);
            bufferLen = 8;
            // The reply holds address, function and byte count, then two bytes per register, then
            // the CRC; for 10 registers that is 3 + 20 + 2 = 25 bytes.
            expLen = (uint)(3 + (pointCntr * 2) + 2);
        }

        //---------------------------------------------------------------------------
        public static void CreateWriteHoldRegsMessage(byte devAddr, bool useFnc16, ushort startAddr, byte[] newValue, uint numWords, ref byte[] buffer, ref uint bufferLen, ref uint expLen)
        {
            buffer[0] = devAddr;

            if (useFnc16)
            {
                buffer[1] = 0x10;
            }
            else
            {
                buffer[1] = 0x06;
            }

            buffer[2] = (byte)((startAddr >> 8) & 0xFF);
            buffer[3] = (byte)((startAddr) & 0xFF);

            int pos = 4;

            if (useFnc16)
            {
                buffer[4] = (byte)((numWords >> 8) & 0xFF);
                buffer[5] = (byte)((numWords) & 0xFF);
                buffer[6] = (byte)((numWords * 2) & 0xFF);

                pos = 7;
                for (int i = 0; i < (numWords * 2); i += 2)
                {
                    buffer[pos++] = newValue[i];
                    buffer[pos++] = newValue[i + 1];
                }
            }
            else
            {
                buffer[4] = newValue[0];
                buffer[5] = newValue[1];
                pos = 6;
            }

            AppendCRC(ref buffer, (uint)(pos + 2));
            bufferLen = (uint)(pos + 2);
            expLen = 8;
        }

        //---------------------------------------------------------------------------
        public static uint ExtractData(byte[] buffer, uint bufferLen, uint idx)
        {
            UInt16 res = 0;

            UInt16 startIndex;

            byte function = buffer[1];
            switch (function)
            {
                case 3:
                    startIndex = (UInt16)(3 + (idx * 2));

                    res = buffer[startIndex];
                    res = (UInt16)((res << 8) + buffer[startIndex + 1]);
                    break;
                default:
                    break;
            }

            return res;
        }
    }
}
