/*
 * Checks the value rules of the Taldenia configurator: packing a number into one 16-bit filter
 * word and showing it again, clamping a full-scale minimum or maximum between two neighbouring
 * entries, and parsing the Kv and Ki integer,decimal boxes. It also checks how the serial number
 * is shown from its registers, and how Modbus RTU and TCP frames are built and decoded. Each form
 * test calls Start first and then works on the form's shared Data entries, while the Modbus frame
 * checks before Start need no form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Calibrazione_taldenia;
using Configuratore_TALDENIA;
using Xunit;

/// <summary>The rules the connect/read/edit/write jobs rest on.</summary>
public class ConfiguratoreRulesTests : TaldeniaTest
{
    /// <summary>
    /// Builds one table entry from a read value, an edited value and the changed flag; the
    /// confFsMin cases below use valAttuale in place of valoreLettura when changed is set.
    /// </summary>
    frmMain.dataStruct Entry(short read, short pending = 0, bool changed = false)
    {
        frmMain.dataStruct d = new frmMain.dataStruct();
        d.valoreLettura = read;
        d.valAttuale = pending;
        d.changed = changed;
        return d;
    }

    /// <summary>
    /// The expected words divide values above 4095 by ten until they fit in 12 bits, with the count
    /// of divisions from bit 13 up and the sign in bit 12: 123456 becomes 1234 with exponent 2 and
    /// shows again as 1234 × 100 = 123400, losing the last two digits; -5000 becomes 500 with
    /// exponent 1 and the sign set.
    /// </summary>
    [Theory]
    [InlineData(100, 100, "100")]              // fits in 12 bits: stored as is
    [InlineData(-7, 0x1007, "-7")]             // sign in bit 12
    [InlineData(123456, 1234 + (2 << 13), "123400")]
    [InlineData(-5000, 500 + 0x1000 + (1 << 13), "-5000")]
    public void FiltroMoltiplicativo_PacksAndConvertitoreUnpacks(long value, int packed, string shown)
    {
        Start();
        short p = (short)Ui.Call(form, "FiltroMoltiplicativo", value);
        Assert.Equal((short)packed, p);
        Assert.Equal(shown, (string)Ui.Call(form, "convertitoreFiltroMoltiplicativo", (int)p));
    }

    [Fact]
    public void ConfFsMinAndMax_ClampBetweenTheNeighbours_PendingValuesFirst()
    {
        Start();
        // confFsMin caps its first argument at the first entry and raises it to at least the
        // second: with 2000 and 50, 2500 gives 2000, 10 gives 50 and 300 passes through.
        Assert.Equal(2000, form.confFsMin(2500, Entry(2000), Entry(50)));
        Assert.Equal(50, form.confFsMin(10, Entry(2000), Entry(50)));
        Assert.Equal(300, form.confFsMin(300, Entry(2000), Entry(50)));
        // A changed first entry bounds with its edited value, 1500, instead of the read 2000.
        Assert.Equal(1500, form.confFsMin(2500, Entry(2000, 1500, true), Entry(50)));
        // confFsMax takes the bounds the other way round: the first entry is the lower bound (100)
        // and the second the upper one (3000).
        Assert.Equal(3000, form.confFsMax(3500, Entry(100), Entry(3000)));
        Assert.Equal(100, form.confFsMax(20, Entry(100), Entry(3000)));
        Assert.Equal(400, form.confFsMax(20, Entry(100, 400, true), Entry(3000)));
    }

    [Fact]
    public void KvAndKi_ParseIntegerAndDecimalPartWithLimits()
    {
        Start();
        TextBox kv = C<TextBox>("txtKv");
        // Leaving the box unedited shows the read value again, as the read does.
        Data.Kv[0].valoreLettura = unchecked((short)40000);
        Data.Kv[1].valoreLettura = 5;
        Ui.Call(form, "focusLeaveText", kv, EventArgs.Empty);
        Assert.Equal("40000,0005", kv.Text);
        // Each part is capped, not cut: 60000 drops to 50000 and 12345 to 9999.
        Ui.Enter(kv, "60000,12345");
        Assert.Equal("50000,9999", kv.Text);
        // Signs are dropped; the decimal part has four digits, leading zeros included.
        Ui.Enter(kv, "-3");
        Assert.Equal("3,0000", kv.Text);
        // Decimal digits are padded on the right, so ,05 means 0500 and Kv[1] gets 500.
        Ui.Enter(kv, "2,05");
        Assert.Equal("2,0500", kv.Text);
        Assert.Equal(2, Data.Kv[0].valAttuale);
        Assert.Equal(500, Data.Kv[1].valAttuale);
        Assert.True(Data.Kv[1].changed);
        TextBox ki = C<TextBox>("txtKi");
        // Ki follows the same rules: the sign goes, 005 becomes 0050 and is stored as 50.
        Ui.Enter(ki, "-1,005");
        Assert.Equal("1,0050", ki.Text);
        Assert.Equal(50, Data.Ki[1].valAttuale);
        // No integer part: the edit is dropped.
        Ui.Enter(kv, ",5");
        Assert.Equal(",5", kv.Text);
        Assert.Equal(2, Data.Kv[0].valAttuale);
    }

    [Fact]
    public void UpdateVideo_ShowsTheSerialNumberTwoCharactersARegisterWithControlCharactersBlank()
    {
        Start();
        // Each register holds two characters, high byte first, so 0x4142 shows A then B.
        Data.Matricola[0].valoreLettura = 0x4142;          // "AB"
        Data.Matricola[1].valoreLettura = 0x0143;          // control, "C"
        Data.Matricola[2].valoreLettura = 0x7E7F;          // "~", above 125
        Ui.Call(form, "UpdateVideo_CB");
        // The control byte 0x01 and both bytes of 0x7E7F show as blanks, as do the untouched
        // registers, so the box is 40 characters long with only A, B and C visible.
        Assert.Equal("AB C" + new string(' ', 36), C<TextBox>("tbMatricola").Text);
    }

    [Fact]
    public void Modbus_RtuAndTcpFramesAndReplies()
    {
        byte[] frame = new byte[100];
        uint len = 0, exp = 0;
        // A function 03 request for two registers from 0x20 on unit 1: eight bytes with the CRC
        // last, and a reply of 9 bytes expected, that is 3 header bytes, 2 × 2 data bytes and 2
        // CRC bytes.
        Modbus.CreateReadHoldRegsMessage(1, 0x20, 2, ref frame, ref len, ref exp);
        Assert.Equal(new byte[] { 1, 3, 0, 0x20, 0, 2, 0xC5, 0xC1 }, frame.Take(8));
        Assert.Equal(8u, len);
        Assert.Equal(9u, exp);
        Assert.True(Modbus.IsCRCCorrect(frame, len));
        // Changing one byte after the CRC was computed makes the check fail.
        frame[3] = 0x21;
        Assert.False(Modbus.IsCRCCorrect(frame, len));

        // With one register the write is built as function 06 for register 0x1F (31) with value
        // bytes 0 and 2.
        Modbus.CreateWriteHoldRegsMessage(1, false, 31, new byte[] { 0, 2 }, 1, ref frame, ref len, ref exp);
        Assert.Equal(new byte[] { 1, 6, 0, 0x1F, 0, 2, 0x39, 0xCD }, frame.Take(8));

        Start();
        // The TCP form drops the two CRC bytes and puts a six-byte header in front, 6 + 6 = 12
        // bytes, with protocol 0 and length 6 counting the unit byte and the five bytes after it;
        // the first two header bytes are not checked.
        byte[] tcp = (byte[])Ui.Call(form, "TCPFormat", frame, len);
        Assert.Equal(12, tcp.Length);
        Assert.Equal(new byte[] { 0, 0, 0, 6, 1, 6, 0, 0x1F, 0, 2 }, tcp.Skip(2));

        byte[] rtuReply = { 1, 3, 4, 0xFF, 0xFE, 0, 1, 0x6A, 0x17 };
        Assert.True(Modbus.IsCRCCorrect(rtuReply, 9));
        // Register index 0 is FF FE read as a signed 16-bit value, -2; index 1 is 00 01, that is
        // 1.
        Assert.Equal(-2, Modbus.SignedExtractData(rtuReply, 9, 0, 0));
        Assert.Equal(1, Modbus.SignedExtractData(rtuReply, 9, 1, 0));
        byte[] tcpReply = { 0, 1, 0, 0, 0, 7, 1, 3, 4, 0xFF, 0xFE, 0, 1 };
        // The TCP reply carries the same body after a six-byte header, and the same register reads
        // -2.
        Assert.Equal(-2, Modbus.SignedExtractDataEth(tcpReply, 13, 0, 0));
        byte[] tcpEcho = { 0, 1, 0, 0, 0, 6, 1, 6, 0, 3, 0xAA, 5 };
        // For a function 06 echo the value is taken after the two address bytes, AA 05.
        Assert.Equal(unchecked((short)0xAA05), Modbus.SignedExtractDataEth(tcpEcho, 12, 0, 0));

        // Two registers as one value whose sign bit sits where the type says: 24, 20, 16, 12 or
        // 8 bits wide for types 2 to 6.
        byte[] len2 = { 1, 3, 4, 0, 0xFF, 0xFF, 0xFE };
        // Type 2 reads 0x00FFFFFE as a 24-bit field whose bit 23 is set, giving -2; each later
        // case narrows the field by 4 bits and again gives -2.
        Assert.Equal(-2, Modbus.SignedExtractDataLen2(len2, 9, 0, 2));
        len2 = new byte[] { 1, 3, 4, 0, 0x0F, 0xFF, 0xFE };
        Assert.Equal(-2, Modbus.SignedExtractDataLen2(len2, 9, 0, 3));
        len2 = new byte[] { 1, 3, 4, 0, 0, 0xFF, 0xFE };
        Assert.Equal(-2, Modbus.SignedExtractDataLen2(len2, 9, 0, 4));
        len2 = new byte[] { 1, 3, 4, 0, 0, 0x0F, 0xFE };
        Assert.Equal(-2, Modbus.SignedExtractDataLen2(len2, 9, 0, 5));
        len2 = new byte[] { 1, 3, 4, 0, 0, 0, 0xFE };
        Assert.Equal(-2, Modbus.SignedExtractDataLen2(len2, 9, 0, 6));
        len2 = new byte[] { 0x88, 3, 4, 0, 0, 0, 0x7F };
        // With the sign bit of the 8-bit field clear, 0x7F stays 127.
        Assert.Equal(127, Modbus.SignedExtractDataLen2(len2, 9, 0, 6));
    }
}
