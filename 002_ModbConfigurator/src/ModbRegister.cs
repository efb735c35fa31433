/*
 * Holds one register's settings and current values as public fields, plus a static table of bit
 * masks shared by all instances. Both constructors set identical defaults apart from address, name
 * and description, and Copy overwrites every instance field from another register.
 */
using System;

namespace ModbConfigurator {
  class ModbRegister {

    // Data types
    //                         bits            mask            invmask
    public static uint[,] DataTypeFilter = { { 31,      0xFFFFFFFF, 0x00000000 },		// Word32 (32 bit register)     0
                                             { 27,      0x0FFFFFFF, 0xF0000000 },		// 28-Bit (hFF88888)            1
                                             { 23,      0x00FFFFFF, 0xFF000000 },		// DoubleByte (hFF8888)         2
                                             { 19,      0x000FFFFF, 0xFFF00000 },		// 20-Bit (hF88888)             3
                                             { 15,      0x0000FFFF, 0xFFFF0000 },		// Byte (hFF88)                 4
                                             { 9,       0x000003FF, 0xFFFFFC00 },		// 10-Bit (h278)                5
                                             { 7,       0x000000FF, 0xFFFFFF00 }   };	// Nibble (hF8)                 6

    public ushort mAddress;
    public string mName;
    public string mDescription;
    public uint mValue;
    public uint mDefaultValue;
    public ushort mNrOfRegs;
    public ushort mWriteFnc;
    public UInt64 mCmdValue;
    public UInt64 m64BitValue;
    public bool mSendCmd;
    public bool mIsSeparator;
    public int mGridRow;
    public bool mIsUpdate;
    public bool mSigned;
    public int mDataType;
    public int mDecimalDigits;
    public float mFloatValue;

    /// <summary>
    /// Any new field must get its default here, in the three-argument constructor, and in Copy, or
    /// instances will differ in that field.
    /// </summary>
    public ModbRegister() {
      mAddress = 0;
      mName = "";
      mDescription = "";
      mValue = 0;
      m64BitValue = 0;
      mNrOfRegs = 2;
      mWriteFnc = 16;
      mDefaultValue = 0;
      mIsSeparator = false;
      mSendCmd = false;
      mCmdValue = 0;
      mGridRow = -1;
      mIsUpdate = false;
      mSigned = false;
      mDataType = 0;
      mDecimalDigits = 0;
      mFloatValue = 0f;
    }

    public ModbRegister( ushort addr, string name, string descr) {
      mAddress = addr;
      mName = name;
      mDescription = descr;
      mValue = 0;
      m64BitValue = 0;
      mNrOfRegs = 2;
      mWriteFnc = 16;
      mDefaultValue = 0;
      mIsSeparator = false;
      mSendCmd = false;
      mCmdValue = 0;
      mGridRow = -1;
      mIsUpdate = false;
      mSigned = false;
      mDataType = 0;
      mDecimalDigits = 0;
      mFloatValue = 0f;
    }

    /// <summary>
    /// The strings are assigned by reference, which is harmless because strings are immutable. The
    /// static table is not touched, since it belongs to the class and not to the instance.
    /// </summary>
    public void Copy( ModbRegister reg ) {
      mAddress = reg.mAddress;
      mName = reg.mName;
      mDescription = reg.mDescription;
      mValue = reg.mValue;
      m64BitValue = reg.m64BitValue;
      mDefaultValue = reg.mDefaultValue;
      mNrOfRegs = reg.mNrOfRegs;
      mWriteFnc = reg.mWriteFnc;
      mCmdValue = reg.mCmdValue;
      mSendCmd = reg.mSendCmd;
      mIsSeparator = reg.mIsSeparator;
      mGridRow = reg.mGridRow;
      mSigned = reg.mSigned;
      mDataType = reg.mDataType;
      mDecimalDigits = reg.mDecimalDigits;
      mFloatValue = reg.mFloatValue;
      mIsUpdate = reg.mIsUpdate;
    }
  }
}
