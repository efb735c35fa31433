using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

/// <summary>Connect, read, edit, write and disconnect against the board stand-in.</summary>
public class ConfiguratoreLinkTests : TaldeniaTest
{
    const int Port = 502;   // fixed in cmdConnetti_Click

    static readonly string[] Presets = {
        "0x20=5", "0x21=1", "0x22=17618", "0x25=12788", "0x140=100", "0x148=2000", "0x150=50",
        "0x158=3000", "0x160=1", "0x74=63", "0x10=12", "0x11=5000", "0x12=3", "0x13=250", "0x14=1",
        "0x03=1", "0x188=1", "0x189=2", "0x18A=1", "0x01=301", "0x170=0x534E", "0x171=0x3132" };

    /// <summary>
    /// Selects TCP to the loopback address through Settings.ini, connects, and waits for the first
    /// read to finish. Call it only inside a Board.Tcp block, or the connection fails with a
    /// message box.
    /// </summary>
    void ConnectTcp()
    {
        Ui.WriteFile("Settings.ini", "[ETHERNET]\nMODEON=True\nADDRESS=127.0.0.1\n");
        Start();
        C<Button>("cmdConnetti").PerformClick();
        WaitIdle();
    }

    /// <summary>
    /// Polls until the form's readSemaforo and writeSemaforo flags are both false and pbLeggiScrivi
    /// is hidden, failing the test if that never happens. It then pumps messages for 100 ms so the
    /// last updates reach the controls.
    /// </summary>
    void WaitIdle()
    {
        Assert.True(Ui.WaitFor(() => !Ui.Get<bool>(form, "readSemaforo") && !Ui.Get<bool>(form, "writeSemaforo")
            && !C<ProgressBar>("pbLeggiScrivi").Visible));
        Ui.Pump(100);
    }

    string Text(string name)
    {
        return C<Control>(name).Text;
    }

    [Fact]
    public void ConnectOverTcp_ReadsEveryEntryIntoTheBoxes()
    {
        // No board: the failed connection leaves the data disabled.
        Ui.WriteFile("Settings.ini", "[ETHERNET]\nMODEON=True\nADDRESS=127.0.0.1\n");
        Start();
        string message = null;
        // The handler is registered before the click, so the failure message box is answered with
        // OK and its text is captured.
        Ui.AnswerMessage("OK", t => message = t);
        C<Button>("cmdConnetti").PerformClick();
        Assert.Contains("Connessione fallita", message);
        Assert.False(C<GroupBox>("gbMain").Enabled);
        Assert.True(C<Button>("cmdConnetti").Enabled);
        Close();

        using (Board.Tcp(Port, Presets))
        {
            ConnectTcp();
            Assert.True(C<GroupBox>("gbMain").Enabled);
            Assert.Equal(102, C<ProgressBar>("pbLeggiScrivi").Value);
            Assert.Equal("Concatenata fase 1-2", Text("cbIngressiDac1"));
            Assert.Equal("Fattore potenza Trifase", Text("cbIngressiDac8"));
            Assert.Equal("Reset uscita DAC", Text("cbIngressiDac2"));
            Assert.Equal("Quadratica", Text("cbCurvaDAC1"));
            Assert.Equal("Lineare", Text("cbCurvaDAC2"));
            Assert.Equal("123400", Text("txtValMinDac1"));
            Assert.Equal("-5000", Text("txtValMaxDac1"));
            Assert.Equal("100", Text("txtFsMinOutDac1"));
            Assert.Equal("2000", Text("txtFsMaxOutDac1"));
            Assert.Equal("50", Text("txtTaratminOutDac1"));
            Assert.Equal("3000", Text("txtTaratmaxOutDac1"));
            Assert.Equal("µA", Text("txtTipoDac1"));
            Assert.Equal("mV", Text("txtTipoDac2"));
            // As the write check at 0x10 confirms, Kv is made from two words, 0x10=12 and
            // 0x11=5000, shown as 12,5000.
            Assert.Equal("12,5000", Text("txtKv"));
            Assert.Equal("3,0250", Text("txtKi"));
            Assert.Equal("Aron", Text("cbInserzione"));
            Assert.Equal("1", Text("tbModbusAdd"));
            Assert.Equal("19200", Text("cbBaudrate1"));
            Assert.Equal("Even", Text("cbParity1"));
            Assert.Equal("1", Text("cbBitStop1"));
            Assert.Equal("301", Text("tbVsTaldenia"));
            Assert.Equal("SN12" + new string(' ', 36), Text("tbMatricola"));
        }
    }

    [Fact]
    public void EditAndWriteOverTcp_WritesOnlyTheChangedEntriesBetweenUnlockAndLock()
    {
        using (Board.Tcp(Port, Presets))
        {
            ConnectTcp();
            Ui.Enter(C<TextBox>("txtKv"), "7,25");
            // The entry is reformatted to four decimals and turned red, which marks it as changed
            // but not yet written.
            Assert.Equal("7,2500", Text("txtKv"));
            Assert.Equal(Color.Red, C<TextBox>("txtKv").ForeColor);
            Ui.Enter(C<TextBox>("txtFsMinOutDac1"), "10");        // below the calibration minimum
            // The box shows 50, the calibration minimum, rather than the previous 100, so a value
            // below that minimum is raised to it.
            Assert.Equal("50", Text("txtFsMinOutDac1"));
            Ui.Enter(C<TextBox>("txtValMaxDac2"), "700000");
            C<ComboBox>("cbCurvaDAC2").SelectedIndex = 1;
            C<ComboBox>("cbIngressiDac3").SelectedItem = "Pa fase 2";
            Assert.Equal(Color.Red, C<ComboBox>("cbIngressiDac3").ForeColor);

            C<Button>("cmdWrite").PerformClick();
            WaitIdle();
            Assert.Equal(Color.Black, C<TextBox>("txtKv").ForeColor);
            // After the write, the text is black again and no Kv entry keeps its changed flag.
            Assert.DoesNotContain(Data.Kv, k => k.changed);

            // Leggi shows what the board now holds and drops the edit still pending, which the
            // next Scrivi does not send.
            Ui.Enter(C<TextBox>("txtTaratmaxOutDac1"), "2500");
            C<Button>("cmdRead").PerformClick();
            WaitIdle();
            Assert.Equal("3000", Text("txtTaratmaxOutDac1"));
            C<Button>("cmdWrite").PerformClick();
            WaitIdle();
            Assert.Equal("7,2500", Text("txtKv"));
            Assert.Equal("700000", Text("txtValMaxDac2"));
            Assert.Equal("Quadratica", Text("cbCurvaDAC2"));
            Assert.Equal("Pa fase 2", Text("cbIngressiDac3"));

            C<Button>("cmdDisconnetti").PerformClick();
            // Kv 7,25 is stored as the two words 7 and 2500, starting at 0x10.
            Assert.Equal(new ushort[] { 7, 2500 }, Board.Read(Port, 0x10, 2));
            Assert.Equal(50, Board.Read(Port, 0x140, 1)[0]);
            // The entered 700000 is written as 700 + (3 << 13) = 25276.
            Assert.Equal(700 + (3 << 13), Board.Read(Port, 0x31, 1)[0]);
            // SelectedIndex 1 of cbCurvaDAC2 is written as 1, and the box showed it as Quadratica.
            Assert.Equal(1, Board.Read(Port, 0x2D, 1)[0]);
            Assert.Equal(21, Board.Read(Port, 0x38, 1)[0]);
            // This address is decimal 31, unlike the hexadecimal addresses around it.
            Assert.Equal(2, Board.Read(Port, 31, 1)[0]);
            // Entries nobody edited keep the board's values.
            Assert.Equal(new ushort[] { 2000 }, Board.Read(Port, 0x148, 1));
            Assert.Equal(new ushort[] { 3000 }, Board.Read(Port, 0x158, 1));
            Assert.Equal(new ushort[] { 0x534E, 0x3132 }, Board.Read(Port, 0x170, 2));
        }
    }

    [Fact]
    public void WritingANewModbusAddress_EndsTheWriteWithItsMessage()
    {
        using (Board.Tcp(Port, Presets))
        {
            ConnectTcp();
            Ui.Enter(C<TextBox>("tbModbusAdd"), "5");
            Ui.Enter(C<TextBox>("txtTaratmaxOutDac8"), "1234");   // after the address: not sent
            string message = null;
            Ui.AnswerMessage("OK", t => message = t);
            C<Button>("cmdWrite").PerformClick();
            Assert.True(Ui.WaitFor(() => message != null && !Ui.Get<bool>(form, "writeSemaforo")));
            Assert.Contains("Nuovo indirizzo: 5", message);
            Ui.Pump(200);
            Assert.False(C<GroupBox>("gbMain").Enabled);
            // Register 0x03 now holds 0xAA05, whose low byte is the new address 5.
            Assert.Equal(0xAA05, Board.Read(Port, 0x03, 1)[0]);
            Assert.Equal(0, Board.Read(Port, 0x167, 1)[0]);
            Assert.Equal(0, Board.Read(Port, 31, 1)[0]);
        }
    }

    [Fact]
    public void ConnectReadAndWriteOverTheSerialLine()
    {
        using (Board.Rtu(Presets))
        {
            // Board.Rtu exposes the line as ./COM1, and MODEON=False selects the serial link
            // instead of TCP.
            Ui.WriteFile("Settings.ini", "[ETHERNET]\nMODEON=False\n");
            Start();
            C<Button>("cmdConnetti").PerformClick();
            WaitIdle();
            Assert.True(C<GroupBox>("gbMain").Enabled);
            Assert.Equal("Concatenata fase 1-2", Text("cbIngressiDac1"));
            Assert.Equal("12,5000", Text("txtKv"));
            Assert.Equal("SN12" + new string(' ', 36), Text("tbMatricola"));

            // Ki is written over the serial link and then read back with Leggi, so the final check
            // covers the round trip.
            Ui.Enter(C<TextBox>("txtKi"), "4,5");
            C<Button>("cmdWrite").PerformClick();
            WaitIdle();
            C<Button>("cmdRead").PerformClick();
            WaitIdle();
            Assert.Equal("4,5000", Text("txtKi"));
        }
    }

    [Fact]
    public void Disconnect_ClosesTheLinkAndDisablesTheData()
    {
        using (Board.Tcp(Port, Presets))
        {
            ConnectTcp();
            // The socket is taken before the click, so its state can still be checked after the
            // form disconnects.
            Socket sok = Ui.Get<Socket>(form, "Sok");
            Assert.True(sok.Connected);
            C<Button>("cmdDisconnetti").PerformClick();
            Ui.Pump(100);
            Assert.False(sok.Connected);
            Assert.False(C<GroupBox>("gbMain").Enabled);
            Assert.True(C<Button>("cmdConnetti").Enabled);
            Assert.False(C<Button>("cmdDisconnetti").Enabled);
        }
    }
}
