/*
 * Checks the conversions under ModbConfigurator's reading and writing: AnalyzeData turning a
 * function 03 reply into a register value by data type, UpdateDisplayValue placing decimals,
 * TCPConnection wrapping RTU frames in a TCP header and matching replies by sequence number, and
 * frmWrite parsing typed text. The Analyze helpers build reply bytes with a CRC and hand them to
 * the form, so failures land in the form's alarm list and error counter.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ModbConfigurator;
using Xunit;

/// <summary>The rules ModbConfigurator's reading and writing rest on.</summary>
public class ModbRulesTests : ModbTest
{
    /// <summary>AnalyzeData on a function 03 reply holding regs, for a register of the given
    /// shape; mIsUpdate makes errors go to the error list.</summary>
    ModbRegister Analyze(int nrOfRegs, int type, bool signed, params ushort[] regs)
    {
        // Reply layout: unit 1, function 3, byte count, registers high byte first, then two CRC
        // bytes; one register gives 3 + 2 + 2 = 7 bytes.
        byte[] buff = new byte[100];
        buff[0] = 1;
        buff[1] = 3;
        buff[2] = (byte)(2 * regs.Length);
        for (int i = 0; i < regs.Length; i++)
        {
            buff[3 + 2 * i] = (byte)(regs[i] >> 8);
            buff[4 + 2 * i] = (byte)regs[i];
        }
        uint len = (uint)(5 + 2 * regs.Length);
        // AppendCRC fills the last two of the len bytes, so len already counts them.
        Modbus.AppendCRC(ref buff, len);
        return Analyze(buff, (int)len, nrOfRegs, type, signed);
    }

    ModbRegister Analyze(byte[] buff, int len, int nrOfRegs, int type, bool signed)
    {
        ModbRegister r = new ModbRegister();
        r.mNrOfRegs = (ushort)nrOfRegs;
        r.mDataType = type;
        r.mSigned = signed;
        r.mIsUpdate = true;
        Ui.Call(form, "AnalyzeData", buff, len, r);
        return r;
    }

    [Fact]
    public void AnalyzeData_SignExtendsOrMasksPerDataType_FloatAnd64Bit_ErrorsCounted()
    {
        // Start is not called; AnalyzeData is run on a bare form.
        form = new frmMain();
        // Type 4 signed extends from bit 15: 0xFFFE becomes 0xFFFFFFFE (-2), while 0x7FFE stays as
        // it is.
        Assert.Equal(0xFFFFFFFEu, Analyze(1, 4, true, 0xFFFE).mValue);
        Assert.Equal(0x7FFEu, Analyze(1, 4, true, 0x7FFE).mValue);
        // Type 5 keeps 10 bits: signed 0x0200 has bit 9 set and extends to 0xFFFFFE00, while
        // unsigned 0x0FFF is masked to 0x3FF.
        Assert.Equal(0xFFFFFE00u, Analyze(1, 5, true, 0x0200).mValue);
        Assert.Equal(0x3FFu, Analyze(1, 5, false, 0x0FFF).mValue);
        // Two registers of type 0 join high word first.
        Assert.Equal(0x12345678u, Analyze(2, 0, false, 0x1234, 0x5678).mValue);
        // An unknown type 9 is read as type 0, and the register's type is reset to 0.
        ModbRegister unknownType = Analyze(2, 9, false, 0xFFFF, 0x0001);
        Assert.Equal(0xFFFF0001u, unknownType.mValue);
        Assert.Equal(0, unknownType.mDataType);
        // Float registers come low word first: 0x0000 and 0x3FC0 make 0x3FC00000, which is 1.5.
        Assert.Equal(1.5f, Analyze(2, 100, false, 0x0000, 0x3FC0).mFloatValue);
        // Four registers join in order into one 64-bit value.
        Assert.Equal(0x0001000200030004ul, Analyze(4, 0, false, 1, 2, 3, 4).m64BitValue);

        // 0x83 is function 3 with the exception bit set, and its CRC is valid.
        byte[] exception = { 1, 0x83, 2, 0, 0 };
        Modbus.AppendCRC(ref exception, 5);
        Analyze(exception, 5, 1, 4, false);
        // The CRC bytes are zero and do not match the data.
        byte[] badCrc = { 1, 3, 2, 0, 7, 0, 0 };
        Analyze(badCrc, 7, 1, 4, false);
        // Both failures reach the alarm list in arrival order, and the counter shows 2.
        AlarmsAre("Eccezione Modbus", "CRC KO");
        Assert.Equal("2", C<Label>("lblErrorCounter").Text);
    }

    /// <summary>
    /// Compares the form's alarm list with the expected messages, by count and in order.
    /// </summary>
    void AlarmsAre(params string[] messages)
    {
        AlarmsList alarms = Ui.Get<AlarmsList>(form, "mAlarmsWindow");
        Assert.Equal(messages.Length, alarms.Alarms.Count);
        for (int i = 0; i < messages.Length; i++) Assert.Contains(messages[i], alarms.Alarms[i].Message);
    }

    [Fact]
    public void UpdateDisplayValue_ShowsDecimalsForSigned16And32And64Bit()
    {
        Start();
        LoadCsv("0010;A;x;1;6;0;1;4;2", "0011;B;x;2;16;0;1;0;1", "0012;C;x;4;16;0;0;0;3");
        // Row 0: 0xFFFFFFFF85 is -123 with two decimals, -1,23; row 1: 0xFFFFFFF0 is -16 with one
        // decimal, -1,6; row 2: unsigned 64-bit 1234567 with three decimals, 1234,567.
        uint[] values = { 0xFFFFFF85, 0xFFFFFFF0, 0 };
        for (int i = 0; i < 3; i++)
        {
            ModbRegister r = (ModbRegister)Grid.Rows[i].Tag;
            r.mValue = values[i];
            r.m64BitValue = 1234567;
            Ui.Call(form, "UpdateDisplayValue", r, true);
        }
        Assert.Equal("-1,23", Grid.Rows[0].Cells[2].Value);
        Assert.Equal("-1,6", Grid.Rows[1].Cells[2].Value);
        Assert.Equal("1234,567", Grid.Rows[2].Cells[2].Value);
    }

    [Fact]
    public void TcpConnection_FramesTheRequestAndSkipsRepliesOfAnotherSequence()
    {
        // Port 0 lets the system pick a free port.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        TCPConnection c = new TCPConnection();
        Exception err = new Exception();
        Assert.True(c.Open("127.0.0.1", port, ref err));
        using (Socket device = listener.AcceptSocket())
        {
            byte[] frame = { 1, 3, 0, 0x10, 0, 1, 0, 0 };
            Modbus.AppendCRC(ref frame, 8);
            Assert.True(c.SendMessage(frame, 8, ref err));
            byte[] got = new byte[20];
            // The 8-byte RTU frame loses its CRC and gains a 6-byte header: sequence 0, protocol
            // 0, length 6.
            Assert.Equal(12, device.Receive(got));
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 6, 1, 3, 0, 0x10, 0, 1 }, new ArraySegment<byte>(got, 0, 12));

            new Thread(() =>
            {
                // The reply with sequence 7 is skipped and the one with sequence 0 is taken.
                device.Send(new byte[] { 0, 7, 0, 0, 0, 5, 1, 3, 2, 0, 7 });
                Thread.Sleep(300);
                device.Send(new byte[] { 0, 0, 0, 0, 0, 5, 1, 3, 2, 0, 9 });
            }).Start();
            byte[] buff = new byte[100];
            // The reply comes back as a 7-byte RTU frame with a valid CRC (unit, function, count,
            // two data bytes, CRC), so buff[4] is the second data byte.
            Assert.Equal(7, c.ReadMessage(buff, 0, 2000, ref err));
            Assert.Equal(9, buff[4]);
            Assert.True(Modbus.IsCRCCorrect(buff, 7));

            // The next request carries the next sequence number; its reply may come in pieces.
            Assert.True(c.SendMessage(frame, 8, ref err));
            device.Receive(got);
            // The sequence number rises by one per request.
            Assert.Equal(1, got[1]);
            new Thread(() =>
            {
                // The reply arrives as 8 bytes and then 3, and is joined into one frame.
                device.Send(new byte[] { 0, 1, 0, 0, 0, 5, 1, 3 });
                Thread.Sleep(300);
                device.Send(new byte[] { 2, 0, 8 });
            }).Start();
            Assert.Equal(7, c.ReadMessage(buff, 0, 2000, ref err));
            Assert.Equal(8, buff[4]);

            // No reply is a timeout.
            Assert.True(c.SendMessage(frame, 8, ref err));
            device.Receive(got);
            // -2 reports that no reply came within the given timeout.
            Assert.Equal(-2, c.ReadMessage(buff, 0, 300, ref err));
        }
        c.Close();
        listener.Stop();
    }

    frmWrite Write(int nrOfRegs, bool signed, bool hex, bool isFloat, string text)
    {
        frmWrite w = new frmWrite();
        w.mNrOfRegs = nrOfRegs;
        w.mValSigned = signed;
        w.mHexDisplay = hex;
        w.mIsFloat = isFloat;
        // Text is typed into the shown form and OK pressed; the parsed value is then read from the
        // form's fields.
        w.Show();
        Ui.Get<TextBox>(w, "txtValue").Text = text;
        Ui.Get<Button>(w, "btnOK").PerformClick();
        Application.DoEvents();
        return w;
    }

    [Fact]
    public void FrmWrite_ParsesPerMode_AndRefusesTextOutOfRange()
    {
        // Two unsigned registers take a full 32-bit value.
        Assert.Equal(4000000000u, Write(2, false, false, false, "4000000000").mValue);
        // A signed value in one register is stored sign-extended to 32 bits, so -2 becomes
        // 0xFFFFFFFE.
        Assert.Equal(0xFFFFFFFEu, Write(1, true, false, false, "-2").mValue);
        Assert.Equal(0xFFFFFFF0u, Write(2, true, false, false, "-16").mValue);
        // Four registers use m64BitsValue: signed -1 and the largest unsigned value give the same
        // bits.
        Assert.Equal(ulong.MaxValue, Write(4, true, false, false, "-1").m64BitsValue);
        Assert.Equal(ulong.MaxValue, Write(4, false, false, false, "18446744073709551615").m64BitsValue);
        // With hex display the text is read as hex without a prefix: 1f is 31.
        Assert.Equal(31u, Write(1, false, true, false, "1f").mValue);
        // The text 1,5 reads as 1.5.
        Assert.Equal(1.5f, Write(2, false, false, true, "1,5").mFloatValue);

        string message = null;
        Ui.AnswerMessage("OK", t => message = t);
        // 40000 is over the signed 16-bit limit, so a message names the range and the form does
        // not close with OK.
        frmWrite refused = Write(1, true, false, false, "40000");
        Assert.Equal("Inserire un valore tra -32767 e 32767", message);
        Assert.NotEqual(DialogResult.OK, refused.DialogResult);
        refused.Close();
    }
}
