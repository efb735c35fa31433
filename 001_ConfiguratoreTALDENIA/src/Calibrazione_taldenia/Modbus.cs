/*
 * Builds and parses Modbus RTU frames for reading holding registers (function 03) and writing them
 * (function 06 or 16), each closed by the Modbus CRC-16. The two Create methods fill a buffer the
 * caller supplies and report both the frame length to send and the reply length to wait for.
 * AppendCRC runs CalcCRC over all but the last two bytes and stores the result low byte first;
 * IsCRCCorrect checks a received frame the same way. The Extract methods read register values from
 * reply bytes at offsets fixed by the function code; SignedExtractDataEth reads replies that sit
 * behind the 7-byte Modbus TCP header instead.
 */
using System;

namespace Calibrazione_taldenia
{
    class Modbus
    {
        //Function pulls out the CRC16 for error checking
        private static UInt16 CalcCRC(byte[] buffer, UInt32 bufferLen)
        {
            UInt32 i, j;
            UInt16 temp;
            // Starts at 0xFFFF and, for each bit, shifts right and XORs the reflected polynomial
            // 0xA001 when the bit shifted out was 1, as Modbus CRC-16 requires. Only the first
            // bufferLen bytes are read, and zero bytes give 0xFFFF.
            UInt16 crc = 0xffff;

            for (i = 0; i < bufferLen; i++)
            {
                crc ^= buffer[i];

                for (j = 0; j < 8; j++)
                {
                    // temp keeps the value from before the shift, so its lowest bit, the one
                    // shifted out, decides the XOR.
                    temp = crc;
                    crc = (UInt16)(crc >> 1);
                    if ((temp & 0x0001) != 0)
                    {
                        crc = (UInt16)(crc ^ 0xa001);
                    }
                }
            }

            return crc;
        }
        /// <summary>
        /// bufferLen is the full frame length including the two CRC slots, so it must be at least 2
        /// and within the buffer. The checksum covers bytes 0 to bufferLen-3, and the low byte goes
        /// in the earlier slot because Modbus sends it first.
        /// </summary>
        private static void AppendCRC(ref byte[] buffer, UInt32 bufferLen)
        {
            UInt16 crc = CalcCRC(buffer, bufferLen - 2);

            byte crcLo = (byte)(crc & 0x00ff);
            byte crcHi = (byte)((crc >> 8) & 0x00ff);

            buffer[bufferLen - 2] = crcLo;
            buffer[bufferLen - 1] = crcHi;
        }
        /// <summary>
        /// Frames shorter than two bytes are rejected before the unsigned subtraction could wrap
        /// around; otherwise the trailing two bytes must equal the recomputed CRC, low byte then
        /// high byte.
        /// </summary>
        public static bool IsCRCCorrect(byte[] buffer, UInt32 bufferLen)
        {
            if (bufferLen < 2)
                return false;

            UInt16 crc = CalcCRC(buffer, bufferLen - 2);

            byte crcLo = (byte)(crc & 0x00ff);
            byte crcHi = (byte)((crc >> 8) & 0x00ff);

            return (buffer[bufferLen - 2] == crcLo && buffer[bufferLen - 1] == crcHi);
        }

        //Function to create a modbus request packet

        public static void CreateReadHoldRegsMessage(byte devAddr,
                                             UInt16 startAddr,
                                             UInt16 pointCntr,
                                             ref byte[] buffer,
                                             ref UInt32 bufferLen,
                                             ref UInt32 expLen)
        {
            /*
             * Function packet = [CID+Mes(6 Bytes)] [CRC(Low Byte), CRC(High Byte)] 
             * CID+Message(6 Bytes) = 
             *     {Device ID, Function Code = 03, Upper Address, Lower Address, no. of Points Upper, no. of Points Lower}
             * 
             * Expected Return Packet = [CID+Mes(3+N*2 Bytes)] [CRC(Low Byte), CRC(High Byte)] 
             * CID+Message(3+N*2 Bytes) = 
             *     {Device ID, Function Code = 03, Num Of Bytes = N*2, Register1 High, Register1 Low................ RegisterN High, RegisterN Low}
             *      
             * Function parameters:
             *     1-Device ID =  Modbus address of the destination device
             *     2-Start Address =  Starting Address Of Code
             *     3-Num Of Poins = The Numebr of Points that are requested
             *         
             */

            buffer[0] = devAddr;
            // The request is always eight bytes: address, 03, then start address and register
            // count, each high byte first, then the CRC. The buffer must hold at least eight
            // bytes.
            buffer[1] = 0x03;
            buffer[2] = (byte)((startAddr >> 8) & 0xFF);
            buffer[3] = (byte)((startAddr >> 0) & 0xFF);
            buffer[4] = (byte)((pointCntr >> 8) & 0xFF);
            buffer[5] = (byte)((pointCntr >> 0) & 0xFF);

            AppendCRC(ref buffer, 8);
            bufferLen = 8;
            // The reply holds address, function, byte count, two bytes per register and two CRC
            // bytes; for 10 registers that is 3 + 20 + 2 = 25.
            expLen = (3 + (UInt32)(pointCntr << 1)) + 2;
        }

        // Function to create a modbus command packet
        public static void CreateWriteHoldRegsMessage(byte devAddr,
                                             bool useFnc16,
                                             UInt16 startAddr,
                                             byte[] newValue,

                                             UInt16 numWords,
                                             ref  byte[] buffer,
                                             ref UInt32 bufferLen,
                                             ref UInt32 expLen)
        {
            /*
             * Function packet = {Device ID, Function Code = 06 or 16, 
             *                    Targeted Address Upper Byte, Targeted Address Lower Byte,
             *                   [opt. Num Of Points You want to change], [opt. Num of bytes that you want to change */
            /*                   Value1 Upper Byte To Write, Value1 Low Byte To Write,....
             *                   ValueN Upper Byte To Write, ValueN Low Byte To Write 
             *                        
             */

            buffer[0] = devAddr;
            // Function 16 (0x10) writes numWords registers taken from newValue; function 06 writes
            // the single register in newValue[0] and newValue[1] and does not use numWords.
            if (useFnc16)
            {
                buffer[1] = 0x10;
            }
            else
            {
                buffer[1] = 0x06;
            }
            buffer[2] = (byte)((startAddr >> 8) & 0xFF);
            buffer[3] = (byte)((startAddr >> 0) & 0xFF);

            int idx = 4;

            if (useFnc16)
            {
                // Only the low byte of numWords*2 goes into the byte count, so up to 127 words
                // fit.
                buffer[4] = (byte)((numWords >> 8) & 0xFF);
                buffer[5] = (byte)((numWords >> 0) & 0xFF);
                buffer[6] = (byte)((numWords * 2) & 0xFF);
                idx = 7;

                // newValue is copied as it is, so it must already hold each register high byte
                // first and have at least numWords*2 bytes. For example, numWords 2 copies four
                // bytes to positions 7 to 10, idx ends at 11 and the frame is 13 bytes.
                for (int i = 0; i < numWords * 2; i += 2)
                {
                    buffer[idx++] = newValue[i];
                    buffer[idx++] = newValue[i + 1];
                }
            }
            else
            {
                buffer[4] = newValue[0];
                buffer[5] = newValue[1];
                idx = 6;
            }

            AppendCRC(ref buffer, (UInt32)(idx + 2));
            bufferLen = (UInt32)(idx + 2);
            // Both replies are eight bytes: a function 06 reply echoes the request, and a function
            // 16 reply carries address, function, start, count and CRC.
            expLen = 8;
        }

        // Function to extract the values from the answer packet
        // based on the requested index

        public static UInt16 ExtractData(byte[] buffer, UInt32 bufferLen,
                                              UInt32 idx)
        {
            // Only function 03 replies are decoded, and any other function code returns 0.
            // Registers start after the three header bytes, so idx 2 reads bytes 7 and 8, and 0x01
            // 0x2C gives 300.
            UInt16 value = 0;
            UInt16 startByte;
            byte func = buffer[1];
            if (func == 0x03)
            {
                startByte = (UInt16)(0x03 + (idx << 1));
                value = buffer[startByte];
                value = (UInt16)((value << 8) + buffer[startByte + 1]);
            }

            return value;
        }

        public static Int16 SignedExtractData(byte[] buffer, UInt32 bufferLen, 
                                              UInt32 idx, int type)
        {
            // For function 03 this uses the same offsets as ExtractData. The sum is truncated to
            // Int16 (unchecked by default), so 0xFF 0xFE gives -2. In a function 06 echo the value
            // follows the echoed register address, at byte 4.
            Int16 value = 0;
            UInt16 startByte = 0;
            byte func = buffer[1];
            switch (func)
            {
                case 0x03:
                    {
                        startByte = (UInt16)(0x03 + (idx << 1));
                        value = buffer[startByte];
                        value = (Int16)((value << 8) + buffer[startByte + 1]);
                        break;
                    }
                case 0x06:
                    {
                        startByte = (UInt16)(0x04 + (idx << 1));
                        value = buffer[startByte];
                        value = (Int16)((value << 8) + buffer[startByte + 1]);
                        break;
                    }
            }
            return value;
        }

        public static Int16 SignedExtractDataEth(byte[] buffer, UInt32 bufferLen, 
                                              UInt32 idx, int type)
        {
            // The Modbus TCP header (transaction, protocol, length, unit id) takes seven bytes, so
            // the function code is at byte 7 and every offset is six bytes later than in
            // SignedExtractData; register 0 of a 03 reply starts at byte 9.
            Int16 value = 0;
            UInt16 startByte = 0;
            byte func = buffer[7];
            switch (func)
            {
                case 0x03:
                    {
                        startByte = (UInt16)(0x09 + (idx << 1));
                        value = buffer[startByte];
                        value = (Int16)((value << 8) + buffer[startByte + 1]);
                        break;
                    }
                case 0x06:
                    {
                        startByte = (UInt16)(0x0A + (idx << 1));
                        value = buffer[startByte];
                        value = (Int16)((value << 8) + buffer[startByte + 1]);
                        break;
                    }
            }
            return value;
        }

        public static int SignedExtractDataLen2(byte[] buffer, UInt32 bufferLen, 
                                              UInt32 idx, int type)
        {
            // Reads four bytes (two registers, high byte first) as one 32-bit value. type 1 to 6
            // selects a width of 28, 24, 20, 16, 12 or 8 bits. When the top bit of that width is
            // set, the XOR mask sets every bit above it, which sign-extends the value when those
            // upper bits were zero. Any other type returns 0.
            int value = 0;
            UInt32 startByte = 0;
            
            byte func = buffer[1];
            if (func == 0x03)
            {
                startByte = (UInt16)(0x03 + (idx << 1));
            }

            switch (type)
            {
                case 1:
                    if ((buffer[startByte] & 0x08) != 0)
                    {
                        // In C#, + binds tighter than ^, so the whole four-byte sum is XORed with
                        // the mask.
                        value = (Int32)((buffer[startByte] << 24) + (buffer[startByte + 1] << 16) + (buffer[startByte + 2] << 8) + buffer[startByte + 3] ^ 0xF0000000);

                    }
                    else
                    {
                        value = (buffer[startByte] << 24) + (buffer[startByte + 1] << 16) + (buffer[startByte + 2] << 8) + buffer[startByte + 3];
                    }
                    break;

                case 2:
                    if ((buffer[startByte + 1] & 0x80) != 0)
                    {

                        value = (Int32)((buffer[startByte] << 24) + (buffer[startByte + 1] << 16) + (buffer[startByte + 2] << 8) + buffer[startByte + 3] ^ 0xFF000000);
                    }
                    else
                    {

                        value = (buffer[startByte] << 24) + (buffer[startByte + 1] << 16) + (buffer[startByte + 2] << 8) + buffer[startByte + 3];
                    }
                    break;

                case 3:
                    if ((buffer[startByte + 1] & 0x08) != 0)
                    {
                        value = (Int32)((buffer[startByte] << 24) + (buffer[startByte + 1] << 16) + (buffer[startByte + 2] << 8) + buffer[startByte + 3] ^ 0xFFF00000);
                    }
                    else
                    {

                        value = (buffer[startByte] << 24) + (buffer[startByte + 1] << 16) + (buffer[startByte + 2] << 8) + buffer[startByte + 3];
                    }
                    break;

                case 4:
                    if ((buffer[startByte + 2] & 0x80) != 0)
                    {

                        value = (Int32)((buffer[startByte] << 24) + (buffer[startByte + 1] << 16) + (buffer[startByte + 2] << 8) + buffer[startByte + 3] ^ 0xFFFF0000);
                    }
                    else
                    {

                        value = (buffer[startByte] << 24) + (buffer[startByte + 1] << 16) + (buffer[startByte + 2] << 8) + buffer[startByte + 3];
                    }
                    break;

                 case 5:
                    if ((buffer[startByte + 2] & 0x08) != 0)
                    {
                        value = (Int32)((buffer[startByte] << 24) + (buffer[startByte + 1] << 16) + (buffer[startByte + 2] << 8) + buffer[startByte + 3] ^ 0xFFFFF000);
                    }
                    else
                    {
                        value = (buffer[startByte] << 24) + (buffer[startByte + 1] << 16) + (buffer[startByte + 2] << 8) + buffer[startByte + 3];
                    }
                    break;

                 case 6:
                     if ((buffer[startByte + 3] & 0x80) != 0)
                     {

                         // Example: bytes 00 00 00 FE have 0x80 set in the last byte, and 0xFE ^
                         // 0xFFFFFF00 gives 0xFFFFFFFE, which is -2.
                         value = (Int32)((buffer[startByte] << 24) + (buffer[startByte + 1] << 16) + (buffer[startByte + 2] << 8) + buffer[startByte + 3] ^ 0xFFFFFF00);
                     }
                     else
                     {

                         value = (buffer[startByte] << 24) + (buffer[startByte + 1] << 16) + (buffer[startByte + 2] << 8) + buffer[startByte + 3];
                     }
                     break;

                default:
                    break;
            }

            return value;
        }
    }
}
