/*
 * Builds the in-memory address table the form works with, and moves connection and interface
 * settings between a Settings.ini file beside the executable and mainData.serial plus a few form
 * fields. dataClassInit creates every array in mainData and gives each entry a fixed address and
 * points count. It also zeroes each entry's two values and clears its changed flag, so calling it
 * again resets any values already held. loadFromIni points iniReader at the file and reads each
 * key, converting text to numbers, enum values and flags; saveIni writes a subset of those values
 * back under the same sections and keys. saveIni never sets the file name itself, so loadFromIni
 * must have run first, and stringArrayInit only hands a fixed language name to languageSelection.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.IO.Ports;
using IniClassReadWrite;



namespace Configuratore_TALDENIA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Allocates a new array for each group, then gives every entry its fixed address and
        /// points count, sets valAttuale and valoreLettura to 0 and sets changed to false. Fresh
        /// arrays replace any earlier ones, so a second call discards every value read or edited so
        /// far. The array sizes fix how many entries later code can index: nine per Dac group, two
        /// each for Kv and Ki, twenty for Matricola and one for each remaining group.
        /// </summary>
        private void dataClassInit()
        {
            // Fields are then assigned directly on elements such as mainData.Dac1[0]. That relies
            // on a newly created array already holding usable elements, as it does when dataStruct
            // is a value type.
            mainData.Dac1 = new dataStruct[9];
            mainData.Dac2 = new dataStruct[9];
            mainData.Dac3 = new dataStruct[9];
            mainData.Dac4 = new dataStruct[9];
            mainData.Dac5 = new dataStruct[9];
            mainData.Dac6 = new dataStruct[9];
            mainData.Dac7 = new dataStruct[9];
            mainData.Dac8 = new dataStruct[9];
            mainData.Kv = new dataStruct[2];
            mainData.Ki = new dataStruct[2];
            mainData.Inserzione = new dataStruct[1];
            mainData.AddModbus = new dataStruct[1];
            mainData.SerBaudrate = new dataStruct[1];
            mainData.SerParity = new dataStruct[1];
            mainData.SerStop = new dataStruct[1];
            mainData.VsTaldenia = new dataStruct[1];
            // Each array length must match the number of entries filled below, since an assignment
            // past the end throws IndexOutOfRangeException.
            mainData.Matricola = new dataStruct[20];

            #region "Dac1"
            // Every Dac group follows one layout: entry 0 at the group base, entry 1 at base + 2,
            // entry 2 at base + 5 and entry 8 at base + 1, so Dac1 with base 0x20 gets 0x20, 0x22,
            // 0x25 and 0x21. The bases step by 0x0C from one group to the next: 0x20, 0x2C, 0x38
            // and so on, up to 0x74 for Dac8.
            mainData.Dac1[0].address = 0x20;
            mainData.Dac1[0].points = 2;
            mainData.Dac1[0].valAttuale = 0;
            mainData.Dac1[0].valoreLettura = 0;
            mainData.Dac1[0].changed = false;

            mainData.Dac1[1].address = 0x22;
            mainData.Dac1[1].points = 2;
            mainData.Dac1[1].valAttuale = 0;
            mainData.Dac1[1].valoreLettura = 0;
            mainData.Dac1[1].changed = false;

            mainData.Dac1[2].address = 0x25;
            mainData.Dac1[2].points = 2;
            mainData.Dac1[2].valAttuale = 0;
            mainData.Dac1[2].valoreLettura = 0;
            mainData.Dac1[2].changed = false;

            // Entries 3 to 7 lie in a second area. Entry 3 is at 0x140 plus a group offset k (0
            // for Dac1 up to 7 for Dac8), and each following entry adds 8, so Dac1 uses 0x140,
            // 0x148, 0x150, 0x158 and 0x160. The eight groups interleave in 0x140 to 0x167 without
            // overlapping.
            mainData.Dac1[3].address = 0x140;
            mainData.Dac1[3].points = 2;
            mainData.Dac1[3].valAttuale = 0;
            mainData.Dac1[3].valoreLettura = 0;
            mainData.Dac1[3].changed = false;

            mainData.Dac1[4].address = 0x148;
            mainData.Dac1[4].points = 2;
            mainData.Dac1[4].valAttuale = 0;
            mainData.Dac1[4].valoreLettura = 0;
            mainData.Dac1[4].changed = false;
            
            mainData.Dac1[5].address = 0x150;
            mainData.Dac1[5].points = 2;
            mainData.Dac1[5].valAttuale = 0;
            mainData.Dac1[5].valoreLettura = 0;
            mainData.Dac1[5].changed = false;

            mainData.Dac1[6].address = 0x158;
            mainData.Dac1[6].points = 2;
            mainData.Dac1[6].valAttuale = 0;
            mainData.Dac1[6].valoreLettura = 0;
            mainData.Dac1[6].changed = false;
            
            mainData.Dac1[7].address = 0x160;
            mainData.Dac1[7].points = 2;
            mainData.Dac1[7].valAttuale = 0;
            mainData.Dac1[7].valoreLettura = 0;
            mainData.Dac1[7].changed = false;
            
            // Entry 8 comes last in the array, but its address, base + 1, falls between those of
            // entries 0 and 1, so array order here does not follow address order.
            mainData.Dac1[8].address = 0x21;
            mainData.Dac1[8].points = 2;
            mainData.Dac1[8].valAttuale = 0;
            mainData.Dac1[8].valoreLettura = 0;
            mainData.Dac1[8].changed = false;
            #endregion

            #region "Dac2"
            // Same layout for Dac2 with base 0x2C and k = 1: entries 0, 1, 2 and 8 at 0x2C, 0x2E,
            // 0x31 and 0x2D, and entries 3 to 7 at 0x141, 0x149, 0x151, 0x159 and 0x161.
            mainData.Dac2[0].address = 0x2C;
            mainData.Dac2[0].points = 2;
            mainData.Dac2[0].valAttuale = 0;
            mainData.Dac2[0].valoreLettura = 0;
            mainData.Dac2[0].changed = false;

            mainData.Dac2[1].address = 0x2E;
            mainData.Dac2[1].points = 2;
            mainData.Dac2[1].valAttuale = 0;
            mainData.Dac2[1].valoreLettura = 0;
            mainData.Dac2[1].changed = false;

            mainData.Dac2[2].address = 0x31;
            mainData.Dac2[2].points = 2;
            mainData.Dac2[2].valAttuale = 0;
            mainData.Dac2[2].valoreLettura = 0;
            mainData.Dac2[2].changed = false;

            mainData.Dac2[3].address = 0x141;
            mainData.Dac2[3].points = 2;
            mainData.Dac2[3].valAttuale = 0;
            mainData.Dac2[3].valoreLettura = 0;
            mainData.Dac2[3].changed = false;

            mainData.Dac2[4].address = 0x149;
            mainData.Dac2[4].points = 2;
            mainData.Dac2[4].valAttuale = 0;
            mainData.Dac2[4].valoreLettura = 0;
            mainData.Dac2[4].changed = false;

            mainData.Dac2[5].address = 0x151;
            mainData.Dac2[5].points = 2;
            mainData.Dac2[5].valAttuale = 0;
            mainData.Dac2[5].valoreLettura = 0;
            mainData.Dac2[5].changed = false;
            
            mainData.Dac2[6].address = 0x159;
            mainData.Dac2[6].points = 2;
            mainData.Dac2[6].valAttuale = 0;
            mainData.Dac2[6].valoreLettura = 0;
            mainData.Dac2[6].changed = false;
            
            mainData.Dac2[7].address = 0x161;
            mainData.Dac2[7].points = 2;
            mainData.Dac2[7].valAttuale = 0;
            mainData.Dac2[7].valoreLettura = 0;
            mainData.Dac2[7].changed = false;

            mainData.Dac2[8].address = 0x2D;
            mainData.Dac2[8].points = 2;
            mainData.Dac2[8].valAttuale = 0;
            mainData.Dac2[8].valoreLettura = 0;
            mainData.Dac2[8].changed = false;
            #endregion

            #region "Dac3"
            mainData.Dac3[0].address = 0x38;
            mainData.Dac3[0].points = 2;
            mainData.Dac3[0].valAttuale = 0;
            mainData.Dac3[0].valoreLettura = 0;
            mainData.Dac3[0].changed = false;

            mainData.Dac3[1].address = 0x3A;
            mainData.Dac3[1].points = 2;
            mainData.Dac3[1].valAttuale = 0;
            mainData.Dac3[1].valoreLettura = 0;
            mainData.Dac3[1].changed = false;

            mainData.Dac3[2].address = 0x3D;
            mainData.Dac3[2].points = 2;
            mainData.Dac3[2].valAttuale = 0;
            mainData.Dac3[2].valoreLettura = 0;
            mainData.Dac3[2].changed = false;

            mainData.Dac3[3].address = 0x142;
            mainData.Dac3[3].points = 2;
            mainData.Dac3[3].valAttuale = 0;
            mainData.Dac3[3].valoreLettura = 0;
            mainData.Dac3[3].changed = false;

            mainData.Dac3[4].address = 0x14A;
            mainData.Dac3[4].points = 2;
            mainData.Dac3[4].valAttuale = 0;
            mainData.Dac3[4].valoreLettura = 0;
            mainData.Dac3[4].changed = false;

            mainData.Dac3[5].address = 0x152;
            mainData.Dac3[5].points = 2;
            mainData.Dac3[5].valAttuale = 0;
            mainData.Dac3[5].valoreLettura = 0;
            mainData.Dac3[5].changed = false;

            mainData.Dac3[6].address = 0x15A;
            mainData.Dac3[6].points = 2;
            mainData.Dac3[6].valAttuale = 0;
            mainData.Dac3[6].valoreLettura = 0;
            mainData.Dac3[6].changed = false;
            
            mainData.Dac3[7].address = 0x162;
            mainData.Dac3[7].points = 2;
            mainData.Dac3[7].valAttuale = 0;
            mainData.Dac3[7].valoreLettura = 0;
            mainData.Dac3[7].changed = false;

            mainData.Dac3[8].address = 0x39;
            mainData.Dac3[8].points = 2;
            mainData.Dac3[8].valAttuale = 0;
            mainData.Dac3[8].valoreLettura = 0;
            mainData.Dac3[8].changed = false;
            #endregion

            #region "Dac4"
            // Dac4 uses base 0x44, which is 0x20 + 3 × 0x0C, and k = 3, giving 0x143 for entry 3
            // and 0x163 for entry 7.
            mainData.Dac4[0].address = 0x44;
            mainData.Dac4[0].points = 2;
            mainData.Dac4[0].valAttuale = 0;
            mainData.Dac4[0].valoreLettura = 0;
            mainData.Dac4[0].changed = false;

            mainData.Dac4[1].address = 0x46;
            mainData.Dac4[1].points = 2;
            mainData.Dac4[1].valAttuale = 0;
            mainData.Dac4[1].valoreLettura = 0;
            mainData.Dac4[1].changed = false;

            mainData.Dac4[2].address = 0x49;
            mainData.Dac4[2].points = 2;
            mainData.Dac4[2].valAttuale = 0;
            mainData.Dac4[2].valoreLettura = 0;
            mainData.Dac4[2].changed = false;

            mainData.Dac4[3].address = 0x143;
            mainData.Dac4[3].points = 2;
            mainData.Dac4[3].valAttuale = 0;
            mainData.Dac4[3].valoreLettura = 0;
            mainData.Dac4[3].changed = false;

            mainData.Dac4[4].address = 0x14B;
            mainData.Dac4[4].points = 2;
            mainData.Dac4[4].valAttuale = 0;
            mainData.Dac4[4].valoreLettura = 0;
            mainData.Dac4[4].changed = false;

            mainData.Dac4[5].address = 0x153;
            mainData.Dac4[5].points = 2;
            mainData.Dac4[5].valAttuale = 0;
            mainData.Dac4[5].valoreLettura = 0;
            mainData.Dac4[5].changed = false;

            mainData.Dac4[6].address = 0x15B;
            mainData.Dac4[6].points = 2;
            mainData.Dac4[6].valAttuale = 0;
            mainData.Dac4[6].valoreLettura = 0;
            mainData.Dac4[6].changed = false;

            mainData.Dac4[7].address = 0x163;
            mainData.Dac4[7].points = 2;
            mainData.Dac4[7].valAttuale = 0;
            mainData.Dac4[7].valoreLettura = 0;
            mainData.Dac4[7].changed = false;

            mainData.Dac4[8].address = 0x45;
            mainData.Dac4[8].points = 2;
            mainData.Dac4[8].valAttuale = 0;
            mainData.Dac4[8].valoreLettura = 0;
            mainData.Dac4[8].changed = false;
            #endregion 

            #region "Dac5"
            mainData.Dac5[0].address = 0x50;
            mainData.Dac5[0].points = 2;
            mainData.Dac5[0].valAttuale = 0;
            mainData.Dac5[0].valoreLettura = 0;
            mainData.Dac5[0].changed = false;

            mainData.Dac5[1].address = 0x52;
            mainData.Dac5[1].points = 2;
            mainData.Dac5[1].valAttuale = 0;
            mainData.Dac5[1].valoreLettura = 0;
            mainData.Dac5[1].changed = false;

            mainData.Dac5[2].address = 0x55;
            mainData.Dac5[2].points = 2;
            mainData.Dac5[2].valAttuale = 0;
            mainData.Dac5[2].valoreLettura = 0;
            mainData.Dac5[2].changed = false;

            mainData.Dac5[3].address = 0x144;
            mainData.Dac5[3].points = 2;
            mainData.Dac5[3].valAttuale = 0;
            mainData.Dac5[3].valoreLettura = 0;
            mainData.Dac5[3].changed = false;

            mainData.Dac5[4].address = 0x14C;
            mainData.Dac5[4].points = 2;
            mainData.Dac5[4].valAttuale = 0;
            mainData.Dac5[4].valoreLettura = 0;
            mainData.Dac5[4].changed = false;

            mainData.Dac5[5].address = 0x154;
            mainData.Dac5[5].points = 2;
            mainData.Dac5[5].valAttuale = 0;
            mainData.Dac5[5].valoreLettura = 0;
            mainData.Dac5[5].changed = false;

            mainData.Dac5[6].address = 0x15C;
            mainData.Dac5[6].points = 2;
            mainData.Dac5[6].valAttuale = 0;
            mainData.Dac5[6].valoreLettura = 0;
            mainData.Dac5[6].changed = false;

            mainData.Dac5[7].address = 0x164;
            mainData.Dac5[7].points = 2;
            mainData.Dac5[7].valAttuale = 0;
            mainData.Dac5[7].valoreLettura = 0;
            mainData.Dac5[7].changed = false;

            mainData.Dac5[8].address = 0x51;
            mainData.Dac5[8].points = 2;
            mainData.Dac5[8].valAttuale = 0;
            mainData.Dac5[8].valoreLettura = 0;
            mainData.Dac5[8].changed = false;
            #endregion

            #region "Dac6"
            // Dac6 with base 0x5C and k = 5 puts entry 2 at 0x5C + 5 = 0x61, entry 8 at 0x5D and
            // entry 3 at 0x145.
            mainData.Dac6[0].address = 0x5C;
            mainData.Dac6[0].points = 2;
            mainData.Dac6[0].valAttuale = 0;
            mainData.Dac6[0].valoreLettura = 0;
            mainData.Dac6[0].changed = false;

            mainData.Dac6[1].address = 0x5E;
            mainData.Dac6[1].points = 2;
            mainData.Dac6[1].valAttuale = 0;
            mainData.Dac6[1].valoreLettura = 0;
            mainData.Dac6[1].changed = false;

            mainData.Dac6[2].address = 0x61;
            mainData.Dac6[2].points = 2;
            mainData.Dac6[2].valAttuale = 0;
            mainData.Dac6[2].valoreLettura = 0;
            mainData.Dac6[2].changed = false;

            mainData.Dac6[3].address = 0x145;
            mainData.Dac6[3].points = 2;
            mainData.Dac6[3].valAttuale = 0;
            mainData.Dac6[3].valoreLettura = 0;
            mainData.Dac6[3].changed = false;

            mainData.Dac6[4].address = 0x14D;
            mainData.Dac6[4].points = 2;
            mainData.Dac6[4].valAttuale = 0;
            mainData.Dac6[4].valoreLettura = 0;
            mainData.Dac6[4].changed = false;

            mainData.Dac6[5].address = 0x155;
            mainData.Dac6[5].points = 2;
            mainData.Dac6[5].valAttuale = 0;
            mainData.Dac6[5].valoreLettura = 0;
            mainData.Dac6[5].changed = false;

            mainData.Dac6[6].address = 0x15D;
            mainData.Dac6[6].points = 2;
            mainData.Dac6[6].valAttuale = 0;
            mainData.Dac6[6].valoreLettura = 0;
            mainData.Dac6[6].changed = false;

            mainData.Dac6[7].address = 0x165;
            mainData.Dac6[7].points = 2;
            mainData.Dac6[7].valAttuale = 0;
            mainData.Dac6[7].valoreLettura = 0;
            mainData.Dac6[7].changed = false;

            mainData.Dac6[8].address = 0x5D;
            mainData.Dac6[8].points = 2;
            mainData.Dac6[8].valAttuale = 0;
            mainData.Dac6[8].valoreLettura = 0;
            mainData.Dac6[8].changed = false;
            #endregion

            #region "Dac7"
            mainData.Dac7[0].address = 0x68;
            mainData.Dac7[0].points = 2;
            mainData.Dac7[0].valAttuale = 0;
            mainData.Dac7[0].valoreLettura = 0;
            mainData.Dac7[0].changed = false;

            mainData.Dac7[1].address = 0x6A;
            mainData.Dac7[1].points = 2;
            mainData.Dac7[1].valAttuale = 0;
            mainData.Dac7[1].valoreLettura = 0;
            mainData.Dac7[1].changed = false;

            mainData.Dac7[2].address = 0x6D;
            mainData.Dac7[2].points = 2;
            mainData.Dac7[2].valAttuale = 0;
            mainData.Dac7[2].valoreLettura = 0;
            mainData.Dac7[2].changed = false;

            mainData.Dac7[3].address = 0x146;
            mainData.Dac7[3].points = 2;
            mainData.Dac7[3].valAttuale = 0;
            mainData.Dac7[3].valoreLettura = 0;
            mainData.Dac7[3].changed = false;

            mainData.Dac7[4].address = 0x14E;
            mainData.Dac7[4].points = 2;
            mainData.Dac7[4].valAttuale = 0;
            mainData.Dac7[4].valoreLettura = 0;
            mainData.Dac7[4].changed = false;

            mainData.Dac7[5].address = 0x156;
            mainData.Dac7[5].points = 2;
            mainData.Dac7[5].valAttuale = 0;
            mainData.Dac7[5].valoreLettura = 0;
            mainData.Dac7[5].changed = false;

            mainData.Dac7[6].address = 0x15E;
            mainData.Dac7[6].points = 2;
            mainData.Dac7[6].valAttuale = 0;
            mainData.Dac7[6].valoreLettura = 0;
            mainData.Dac7[6].changed = false;

            mainData.Dac7[7].address = 0x166;
            mainData.Dac7[7].points = 2;
            mainData.Dac7[7].valAttuale = 0;
            mainData.Dac7[7].valoreLettura = 0;
            mainData.Dac7[7].changed = false;

            mainData.Dac7[8].address = 0x69;
            mainData.Dac7[8].points = 2;
            mainData.Dac7[8].valAttuale = 0;
            mainData.Dac7[8].valoreLettura = 0;
            mainData.Dac7[8].changed = false;
            #endregion

            #region "Dac8"
            // Dac8 is the last group, with base 0x74 = 0x20 + 7 × 0x0C. Its entry 7 at 0x167 is
            // the highest address of the second area and still below the Matricola block, which
            // starts at 0x170.
            mainData.Dac8[0].address = 0x74;
            mainData.Dac8[0].points = 2;
            mainData.Dac8[0].valAttuale = 0;
            mainData.Dac8[0].valoreLettura = 0;
            mainData.Dac8[0].changed = false;

            mainData.Dac8[1].address = 0x76;
            mainData.Dac8[1].points = 2;
            mainData.Dac8[1].valAttuale = 0;
            mainData.Dac8[1].valoreLettura = 0;
            mainData.Dac8[1].changed = false;

            mainData.Dac8[2].address = 0x79;
            mainData.Dac8[2].points = 2;
            mainData.Dac8[2].valAttuale = 0;
            mainData.Dac8[2].valoreLettura = 0;
            mainData.Dac8[2].changed = false;

            mainData.Dac8[3].address = 0x147;
            mainData.Dac8[3].points = 2;
            mainData.Dac8[3].valAttuale = 0;
            mainData.Dac8[3].valoreLettura = 0;
            mainData.Dac8[3].changed = false;

            mainData.Dac8[4].address = 0x14F;
            mainData.Dac8[4].points = 2;
            mainData.Dac8[4].valAttuale = 0;
            mainData.Dac8[4].valoreLettura = 0;
            mainData.Dac8[4].changed = false;

            mainData.Dac8[5].address = 0x157;
            mainData.Dac8[5].points = 2;
            mainData.Dac8[5].valAttuale = 0;
            mainData.Dac8[5].valoreLettura = 0;
            mainData.Dac8[5].changed = false;

            mainData.Dac8[6].address = 0x15F;
            mainData.Dac8[6].points = 2;
            mainData.Dac8[6].valAttuale = 0;
            mainData.Dac8[6].valoreLettura = 0;
            mainData.Dac8[6].changed = false;

            mainData.Dac8[7].address = 0x167;
            mainData.Dac8[7].points = 2;
            mainData.Dac8[7].valAttuale = 0;
            mainData.Dac8[7].valoreLettura = 0;
            mainData.Dac8[7].changed = false;

            mainData.Dac8[8].address = 0x75;
            mainData.Dac8[8].points = 2;
            mainData.Dac8[8].valAttuale = 0;
            mainData.Dac8[8].valoreLettura = 0;
            mainData.Dac8[8].changed = false;
            #endregion

            #region "Custom"
            // Kv and Ki take two consecutive addresses each, 0x10 to 0x11 and 0x12 to 0x13, and
            // Inserzione follows at 0x14. All of these lie below the first Dac base of 0x20, so
            // none collides with a Dac entry.
            mainData.Kv[0].address = 0x10;
            mainData.Kv[0].points = 2;
            mainData.Kv[0].valAttuale = 0;
            mainData.Kv[0].valoreLettura = 0;
            mainData.Kv[0].changed = false;

            mainData.Kv[1].address = 0x11;
            mainData.Kv[1].points = 2;
            mainData.Kv[1].valAttuale = 0;
            mainData.Kv[1].valoreLettura = 0;
            mainData.Kv[1].changed = false;

            mainData.Ki[0].address = 0x12;
            mainData.Ki[0].points = 2;
            mainData.Ki[0].valAttuale = 0;
            mainData.Ki[0].valoreLettura = 0;
            mainData.Ki[0].changed = false;

            mainData.Ki[1].address = 0x13;
            mainData.Ki[1].points = 2;
            mainData.Ki[1].valAttuale = 0;
            mainData.Ki[1].valoreLettura = 0;
            mainData.Ki[1].changed = false;

            mainData.Inserzione[0].address = 0x14;
            mainData.Inserzione[0].points = 2;
            mainData.Inserzione[0].valAttuale = 0;
            mainData.Inserzione[0].valoreLettura = 0;
            mainData.Inserzione[0].changed = false;

            // The Modbus address register is at 0x03 and is kept apart from the INI value
            // mainData.serial.modbusAddress, which is the address the program uses to talk to the
            // device.
            mainData.AddModbus[0].address = 0x03;
            mainData.AddModbus[0].points = 2;
            mainData.AddModbus[0].valAttuale = 0;
            mainData.AddModbus[0].valoreLettura = 0;
            mainData.AddModbus[0].changed = false;

            // The three serial entries sit at consecutive addresses 0x188, 0x189 and 0x18A.
            // Nothing in this file fills them from the INI values kept in mainData.serial.
            // SerBaudrate (points 1) and SerStop (points 3) are, together with VsTaldenia, the
            // only entries whose points value is not 2.
            mainData.SerBaudrate[0].address = 0x188;
            mainData.SerBaudrate[0].points = 1;
            mainData.SerBaudrate[0].valAttuale = 0;
            mainData.SerBaudrate[0].valoreLettura = 0;
            mainData.SerBaudrate[0].changed = false;

            mainData.SerParity[0].address = 0x189;
            mainData.SerParity[0].points = 2;
            mainData.SerParity[0].valAttuale = 0;
            mainData.SerParity[0].valoreLettura = 0;
            mainData.SerParity[0].changed = false;

            mainData.SerStop[0].address = 0x18A;
            mainData.SerStop[0].points = 3;
            mainData.SerStop[0].valAttuale = 0;
            mainData.SerStop[0].valoreLettura = 0;
            mainData.SerStop[0].changed = false;

            // The VsTaldenia entry has a single point at register 0x01.
            mainData.VsTaldenia[0].address = 0x01;
            mainData.VsTaldenia[0].points = 1;
            mainData.VsTaldenia[0].valAttuale = 0;
            mainData.VsTaldenia[0].valoreLettura = 0;
            mainData.VsTaldenia[0].changed = false;

            // Matricola occupies twenty consecutive addresses, entry i at 0x170 + i, so entry 19
            // lands at 0x170 + 0x13 = 0x183. The block ends just below the serial entries at
            // 0x188.
            mainData.Matricola[0].address = 0x170;
            mainData.Matricola[0].points = 2;
            mainData.Matricola[0].valAttuale = 0;
            mainData.Matricola[0].valoreLettura = 0;
            mainData.Matricola[0].changed = false;
            //==============================
            mainData.Matricola[1].address = 0x171;
            mainData.Matricola[1].points = 2;
            mainData.Matricola[1].valAttuale = 0;
            mainData.Matricola[1].valoreLettura = 0;
            mainData.Matricola[1].changed = false;
            //==============================
            mainData.Matricola[2].address = 0x172;
            mainData.Matricola[2].points = 2;
            mainData.Matricola[2].valAttuale = 0;
            mainData.Matricola[2].valoreLettura = 0;
            mainData.Matricola[2].changed = false;
            //==============================
            mainData.Matricola[3].address = 0x173;
            mainData.Matricola[3].points = 2;
            mainData.Matricola[3].valAttuale = 0;
            mainData.Matricola[3].valoreLettura = 0;
            mainData.Matricola[3].changed = false;
            //==============================
            mainData.Matricola[4].address = 0x174;
            mainData.Matricola[4].points = 2;
            mainData.Matricola[4].valAttuale = 0;
            mainData.Matricola[4].valoreLettura = 0;
            mainData.Matricola[4].changed = false;
            //==============================
            mainData.Matricola[5].address = 0x175;
            mainData.Matricola[5].points = 2;
            mainData.Matricola[5].valAttuale = 0;
            mainData.Matricola[5].valoreLettura = 0;
            mainData.Matricola[5].changed = false;
            //==============================
            mainData.Matricola[6].address = 0x176;
            mainData.Matricola[6].points = 2;
            mainData.Matricola[6].valAttuale = 0;
            mainData.Matricola[6].valoreLettura = 0;
            mainData.Matricola[6].changed = false;
            //==============================
            mainData.Matricola[7].address = 0x177;
            mainData.Matricola[7].points = 2;
            mainData.Matricola[7].valAttuale = 0;
            mainData.Matricola[7].valoreLettura = 0;
            mainData.Matricola[7].changed = false;
            //==============================
            mainData.Matricola[8].address = 0x178;
            mainData.Matricola[8].points = 2;
            mainData.Matricola[8].valAttuale = 0;
            mainData.Matricola[8].valoreLettura = 0;
            mainData.Matricola[8].changed = false;
            //==============================
            mainData.Matricola[9].address = 0x179;
            mainData.Matricola[9].points = 2;
            mainData.Matricola[9].valAttuale = 0;
            mainData.Matricola[9].valoreLettura = 0;
            mainData.Matricola[9].changed = false;
            //==============================
            mainData.Matricola[10].address = 0x17A;
            mainData.Matricola[10].points = 2;
            mainData.Matricola[10].valAttuale = 0;
            mainData.Matricola[10].valoreLettura = 0;
            mainData.Matricola[10].changed = false;
            //==============================
            mainData.Matricola[11].address = 0x17B;
            mainData.Matricola[11].points = 2;
            mainData.Matricola[11].valAttuale = 0;
            mainData.Matricola[11].valoreLettura = 0;
            mainData.Matricola[11].changed = false;
            //==============================
            mainData.Matricola[12].address = 0x17C;
            mainData.Matricola[12].points = 2;
            mainData.Matricola[12].valAttuale = 0;
            mainData.Matricola[12].valoreLettura = 0;
            mainData.Matricola[12].changed = false;
            //==============================
            mainData.Matricola[13].address = 0x17D;
            mainData.Matricola[13].points = 2;
            mainData.Matricola[13].valAttuale = 0;
            mainData.Matricola[13].valoreLettura = 0;
            mainData.Matricola[13].changed = false;
            //==============================
            mainData.Matricola[14].address = 0x17E;
            mainData.Matricola[14].points = 2;
            mainData.Matricola[14].valAttuale = 0;
            mainData.Matricola[14].valoreLettura = 0;
            mainData.Matricola[14].changed = false;
            //==============================
            mainData.Matricola[15].address = 0x17F;
            mainData.Matricola[15].points = 2;
            mainData.Matricola[15].valAttuale = 0;
            mainData.Matricola[15].valoreLettura = 0;
            mainData.Matricola[15].changed = false;
            //==============================
            mainData.Matricola[16].address = 0x180;
            mainData.Matricola[16].points = 2;
            mainData.Matricola[16].valAttuale = 0;
            mainData.Matricola[16].valoreLettura = 0;
            mainData.Matricola[16].changed = false;
            //==============================
            mainData.Matricola[17].address = 0x181;
            mainData.Matricola[17].points = 2;
            mainData.Matricola[17].valAttuale = 0;
            mainData.Matricola[17].valoreLettura = 0;
            mainData.Matricola[17].changed = false;
            //==============================
            mainData.Matricola[18].address = 0x182;
            mainData.Matricola[18].points = 2;
            mainData.Matricola[18].valAttuale = 0;
            mainData.Matricola[18].valoreLettura = 0;
            mainData.Matricola[18].changed = false;
            //==============================
            mainData.Matricola[19].address = 0x183;
            mainData.Matricola[19].points = 2;
            mainData.Matricola[19].valAttuale = 0;
            mainData.Matricola[19].valoreLettura = 0;
            mainData.Matricola[19].changed = false;

            #endregion
        }

        /// <summary>
        /// Reads the settings in a fixed order inside one try block, and each read passes a default
        /// text as its last argument. Any exception, for example from a numeric conversion, jumps
        /// straight to the empty catch. In that case the keys after the failing one are not read,
        /// their fields keep whatever they held before, and no message is shown.
        /// </summary>
        private void loadFromIni()
        {
            // The path is built from the application's startup folder, not the current working
            // directory. saveIni writes through this same iniReader without setting a name, so it
            // depends on this assignment.
            iniReader.FileName = System.Windows.Forms.Application.StartupPath + "/Settings.ini";



            //Main Init
            try
            {
                string dummy;

                //apre il file e legge i valori------------------------------------
                dummy = iniReader.GetIniValue("SERIALE", "MODBUS", "1");     //nlegge address Modbus----
                // Convert.ToByte accepts only whole numbers from 0 to 255. Text such as 300 or abc
                // throws, and because this is the first conversion, the load ends before any other
                // setting is read.
                mainData.serial.modbusAddress = Convert.ToByte(dummy);
                dummy = iniReader.GetIniValue("SERIALE", "BAUDRATE", "9600");    //legge Baudrate--
                // BaudRate and the two timeouts go through Convert.ToInt32, so a non-numeric value
                // throws here too and skips everything after it. No range is checked, so a value
                // like 0 or -5 is stored as it is.
                mainData.serial.BaudRate = Convert.ToInt32(dummy);
                dummy = iniReader.GetIniValue("SERIALE", "COM", "COM1");          //legge numero porta
                // The port name is uppercased, so com3 in the file is stored as COM3; it is not
                // checked against the ports actually present.
                dummy = dummy.ToUpper();
                mainData.serial.PortName = dummy;
                dummy = iniReader.GetIniValue("SERIALE", "READ_TIMEOUT", "1000");   //legge Tempo massimo attesa lettura 
                mainData.serial.ReadTimeout = Convert.ToInt32(dummy);
                dummy = iniReader.GetIniValue("SERIALE", "WRITE_TIMEOUT", "1000");  //legge Tempo massimo attesa scrittura 
                mainData.serial.WriteTimeout = Convert.ToInt32(dummy);

                // The text is matched against the enum names by exact, case-sensitive comparison.
                // STOP_BIT=Two selects StopBits.Two, while two or 2 matches no branch, and the
                // previous StopBits value stays in place with no error raised.
                dummy = iniReader.GetIniValue("SERIALE", "STOP_BIT", StopBits.One.ToString()); //legge Stop bit			
                if (dummy == StopBits.None.ToString())
                {
                    mainData.serial.StopBits = StopBits.None;
                }
                else if (dummy == StopBits.One.ToString())
                {
                    mainData.serial.StopBits = StopBits.One;
                }
                else if (dummy == StopBits.OnePointFive.ToString())
                {
                    mainData.serial.StopBits = StopBits.OnePointFive;
                }
                else if (dummy == StopBits.Two.ToString())
                {
                    mainData.serial.StopBits = StopBits.Two;
                }


                // Handshake uses the same exact-name matching. saveIni writes the value with
                // Convert.ToString, which yields the enum name, so a value it saved reads back
                // into the matching branch here.
                dummy = iniReader.GetIniValue("SERIALE", "HANDSHAKE", Handshake.None.ToString());  //legge Handshake    			
                if (dummy == Handshake.None.ToString())
                {
                    mainData.serial.Handshake = Handshake.None;
                }
                else if (dummy == Handshake.RequestToSend.ToString())
                {
                    mainData.serial.Handshake = Handshake.RequestToSend;
                }
                else if (dummy == Handshake.RequestToSendXOnXOff.ToString())
                {
                    mainData.serial.Handshake = Handshake.RequestToSendXOnXOff;
                }
                else if (dummy == Handshake.XOnXOff.ToString())
                {
                    mainData.serial.Handshake = Handshake.XOnXOff;
                }

                // All five Parity names are tested. An unrecognised or misspelt name leaves the
                // earlier Parity untouched rather than setting None.
                dummy = iniReader.GetIniValue("SERIALE", "PARITY", Parity.None.ToString()); //legge Parity di default
                if (dummy == Parity.None.ToString())
                {
                    mainData.serial.Parity = Parity.None;
                }
                else if (dummy == Parity.Even.ToString())
                {
                    mainData.serial.Parity = Parity.Even;
                }
                else if (dummy == Parity.Mark.ToString())
                {
                    mainData.serial.Parity = Parity.Mark;
                }
                else if (dummy == Parity.Odd.ToString())
                {
                    mainData.serial.Parity = Parity.Odd;
                }
                else if (dummy == Parity.Space.ToString())
                {
                    mainData.serial.Parity = Parity.Space;
                }

                // Unlike the enum keys, this flag is uppercased before comparing, so True, true
                // and TRUE all enable Ethernet mode. Any other text, including False, disables it,
                // and the default text passed here is True.
                dummy = iniReader.GetIniValue("ETHERNET", "MODEON", "True");       //legge attivazione ethernet
                dummy = dummy.ToUpper();
                if (dummy == "TRUE")
                {
                    mainData.serial.ethernetMode = true;
                }
                else
                {
                    mainData.serial.ethernetMode = false;
                }

                // The address is stored as plain text without parsing, so a malformed address is
                // not caught at this point.
                dummy = iniReader.GetIniValue("ETHERNET", "ADDRESS", "0.0.0.0");  //legge indirizzo ethernet
                mainData.serial.address = dummy;

                // Matricola writing is enabled only when the uppercased MAT_CHANGE text equals the
                // fixed all-capitals string below; every other value leaves matricolaWriteAbil
                // false. saveIni never writes this key, so only editing the file changes it.
                dummy = iniReader.GetIniValue("SYSTEM", "MAT_CHANGE", "");         //legge attivazione possibilità cambiare matricola
                dummy = dummy.ToUpper();
                if (dummy == "UNLOCK_CODE_PLACEHOLDER")
                {
                    mainData.serial.matricolaWriteAbil = true;
                }
                else
                {
                    mainData.serial.matricolaWriteAbil = false;
                }

                // The chosen language is stored as read, without checking it against the list read
                // next. stringArrayInit does not use it and passes Italiano to languageSelection
                // instead.
                dummy = iniReader.GetIniValue("SYSTEM", "LANGUAGE", "Italiano");
                selLanguage = dummy;
                dummy = iniReader.GetIniValue("SYSTEM", "LANGUAGES", "Italiano");
                // The LANGUAGES value is split on slashes, so Italiano/English becomes a
                // two-element array, and the default yields a one-element array holding Italiano.
                Languages = dummy.Split('/');
                // MAT_ENABLE is matched like MODEON, case-insensitively against TRUE, and any
                // other text turns MatricolaEnab off.
                dummy = iniReader.GetIniValue("SYSTEM", "MAT_ENABLE", "TRUE");
                dummy = dummy.ToUpper();
                if (dummy == "TRUE")
                {
                    MatricolaEnab = true;
                }
                else
                {
                    MatricolaEnab = false;
                }

                // This step only ever hides the Matricola box and never shows it, so when
                // MatricolaEnab is true the box keeps its current visibility. If an exception
                // ended the load earlier, this step does not run at all.
                if (!MatricolaEnab)
                {
                    tbMatricola.Visible = false;
                }


            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes the settings back under the same sections and keys that loadFromIni reads, so a
        /// save followed by a load restores the same values. READ_TIMEOUT, WRITE_TIMEOUT,
        /// MAT_CHANGE, LANGUAGES and MAT_ENABLE are not written here. The empty catch hides any
        /// write failure from the caller, and keys after a failing write are not written.
        /// </summary>
        private void saveIni()
        {
            try
            {
                // The byte is written as decimal text, for example 1, which Convert.ToByte parses
                // back on the next load.
                iniReader.WriteIniValue("SERIALE", "MODBUS", Convert.ToString(mainData.serial.modbusAddress));
                iniReader.WriteIniValue("SERIALE", "BAUDRATE", Convert.ToString(mainData.serial.BaudRate));
                iniReader.WriteIniValue("SERIALE", "COM", mainData.serial.PortName);
                // Convert.ToString on an enum gives its name, such as One, which is exactly the
                // text the branches in loadFromIni compare against.
                iniReader.WriteIniValue("SERIALE", "STOP_BIT", Convert.ToString(mainData.serial.StopBits));
                iniReader.WriteIniValue("SERIALE", "HANDSHAKE", Convert.ToString(mainData.serial.Handshake));
                iniReader.WriteIniValue("SERIALE", "PARITY", Convert.ToString(mainData.serial.Parity));
                // The bool is written as True or False. loadFromIni uppercases it before comparing
                // with TRUE, so both values read back correctly.
                iniReader.WriteIniValue("ETHERNET", "MODEON", Convert.ToString(mainData.serial.ethernetMode));
                iniReader.WriteIniValue("ETHERNET", "ADDRESS", Convert.ToString(mainData.serial.address));
                // Only selLanguage is written back; the LANGUAGES list is not written by this
                // method.
                iniReader.WriteIniValue("SYSTEM", "LANGUAGE", Convert.ToString(selLanguage));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the language strings by calling languageSelection with the fixed name Italiano,
        /// regardless of the LANGUAGE setting loaded into selLanguage.
        /// </summary>
        private void stringArrayInit()
        {
            languageSelection("Italiano");


        }
    }
}
