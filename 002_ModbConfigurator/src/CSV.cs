/*
 * Loads Modbus register definitions from a semicolon-separated text file into a hashtable keyed by
 * address and an ordered list. LoadRegisters opens the file, then calls ReadRegister once per line
 * until it reports end of data. Blank or field-less lines become separator entries, which go into
 * the list only. The open StreamReader and the file name are kept in fields shared by these steps.
 */
using System;
using System.IO;
using System.Collections;

namespace ModbConfigurator
{
    class CSV
    {
        public StreamReader mStreamRead;
        public string mStrFilename;

        //-------------------------------------------------------------------------------
        public CSV()
        {
        }

        //-------------------------------------------------------------------------------
        private bool OpenFile()
        {
            try
            {
                if (!System.IO.File.Exists(mStrFilename))
                {
                    // File richiesto non trovato
                    return false;
                }

                mStreamRead = new System.IO.StreamReader(mStrFilename);
                return true;
            }
            catch (Exception)
            {
                if( mStreamRead != null ) mStreamRead.Close();
                mStreamRead = null;
            }
            
            return false;
        }

        //-------------------------------------------------------------------------------
        private void CloseFile()
        {
            try
            {
                if (mStreamRead != null) mStreamRead.Close();
            }
            catch (Exception)
            {
                ;
            }

            mStreamRead = null;
        }

        //-------------------------------------------------------------------------------
        private int ReadRegister(ref Hashtable regs, ref ArrayList regsArray)
        {
            string str = "";

            try
            {
                if (mStreamRead.Peek() == -1)
                {
                    return -1;
                }

                str = mStreamRead.ReadLine();

                if ((str == null) || (str == ""))
                {
                    // Empty Line, Means Separator
                    return 2;
                }
            }
            catch (Exception)
            {
                return -1;
            }

            try
            {
                // A valid line has nine fields: hex address, name, description, register count,
                // write function, default value, signed flag, data type and decimal digits; for
                // example "1A;Speed;Motor speed;1;6;0;1;0;2" gives address 0x1A, signed, with two
                // decimals.
                string[] strs = str.Split(';');

                // A line with no semicolon at all, such as a heading, splits into a single field.
                if (strs.GetLength(0) == 1)
                {
                    // Uncomplete Data, but i can add a Separator
                    return 2;
                }

                if (strs.GetLength(0) != 9)
                {
                    // Data Error
                    return 1;
                }

                ModbRegister reg = new ModbRegister();

                reg.mAddress = Convert.ToUInt16(strs[0],16);
                reg.mName = strs[1];
                reg.mDescription = strs[2];
                reg.mNrOfRegs = Convert.ToUInt16(strs[3]);
                reg.mWriteFnc = Convert.ToUInt16(strs[4]);
                reg.mDefaultValue = Convert.ToUInt32(strs[5]);
                // Only the value 1 marks the register as signed; any other number means unsigned.
                if (Convert.ToInt16(strs[6]) == 1)
                {
                    reg.mSigned = true;
                }
                else
                {
                    reg.mSigned = false;
                }
                reg.mDataType = Convert.ToInt32(strs[7]);
                reg.mDecimalDigits = Convert.ToInt32(strs[8]);

                // A repeated address replaces the earlier register in place, so the entry keeps
                // its first position in the list while both collections hold the newest object.
                if (regs.ContainsKey(reg.mAddress))
                {
                    regsArray[regsArray.IndexOf(regs[reg.mAddress])] = reg;
                    regs[reg.mAddress] = reg;
                }
                else
                {
                    regs.Add(reg.mAddress, reg);                
                    regsArray.Add(reg);
                }
                
                return 0;
            }
            catch (Exception)
            {}

            // Any conversion error lands here and the line is skipped, such as a non-hex address
            // or a number too large for its type.
            return 1;
        }

        //-------------------------------------------------------------------------------
        public bool LoadRegisters(string fileName, ref Hashtable regs, ref ArrayList regsArray)
        {
            mStrFilename = fileName;

            if (!OpenFile())
            {                
                return false;
            }

            int res = 0;
            while (res != -1)
            {
                res = ReadRegister(ref regs, ref regsArray);

                if (res == 2)
                {
                    // Se il reg è vuoto va messo un separatore
                    ModbRegister reg = new ModbRegister();
                    reg.mIsSeparator = true;
                    regsArray.Add(reg);
                }
            }

            CloseFile();
            return true;
        }
    }
}
