/*
 * Runs the Modbus configurator against a Board device over TCP and over RTU: opening the link,
 * reading one selected row, reading every row with Aggiorna (btnStart), writing a row through
 * frmWrite, and continuous reading of ticked rows. Each test starts the form, loads the same
 * register list from Csv and opens the link before acting. Results are awaited on the grid cells
 * because the reading finishes after the click returns. Timeouts are counted in lblErrorCounter,
 * and clicking it with Yes shows them in AlarmsList and closes the link.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using ModbConfigurator;
using Xunit;

/// <summary>Open, read, write and continuous reading against the device stand-in.</summary>
public class ModbLinkTests : ModbTest
{
    /// <summary>
    /// The TCP tests listen here; the port one above it has nothing listening.
    /// </summary>
    const int Port = 15020;

    /// <summary>
    /// Fields: hex address, name, description, register count, write function, default, signed
    /// flag, data type and decimal digits; type 100 marks a float, and type 0 with 2 or 4 registers
    /// a 32- or 64-bit value.
    /// </summary>
    static readonly string[] Csv = {
        "0010;U16;senza segno;1;6;0;0;4;0",
        "0011;S16;con segno;1;6;0;1;4;0",
        "0012;S32;32 bit con segno;2;16;0;1;0;0",
        "0014;Dec;due decimali;1;6;0;0;4;2",
        "0015;U64;64 bit;4;16;0;0;0;0",
        "0020;Float;float;2;16;0;0;100;0" };

    /// <summary>
    /// Register values as address=value: the S32 at 0x12 reads 0xFFFF then 0xFFF0, so 0xFFFFFFF0 =
    /// -16; the U64 at 0x15 to 0x18 has only 0x17 set, giving 0x0000000000010000 = 65536; the float
    /// at 0x20 has low word 0 and high word 0x3FC0, together 0x3FC00000 = 1.5.
    /// </summary>
    static readonly string[] Presets = {
        "0x10=0xFFFE", "0x11=0xFFFE", "0x12=0xFFFF", "0x13=0xFFF0", "0x14=1234", "0x17=1", "0x21=0x3FC0" };

    /// <summary>
    /// Column 2 holds the shown value; column 3 is the hex tick and column 5 the continuous-reading
    /// tick.
    /// </summary>
    string Cell(int row, int col = 2)
    {
        return Convert.ToString(Grid.Rows[row].Cells[col].Value);
    }

    void OpenTcp(int port)
    {
        Ui.WhenShown("TCPPortConfig", f =>
        {
            Ui.Get<TextBox>(f, "txtHostName").Text = "127.0.0.1";
            Ui.Get<TextBox>(f, "txtPort").Text = port.ToString();
            Ui.Get<Button>(f, "btnOK").PerformClick();
        });
        C<ToolStripMenuItem>("mnuCommOpenTCP").PerformClick();
    }

    /// <summary>frmWrite for a row, by double-click or Scrivi, with the given text and OK.</summary>
    void Write(int row, string text, bool doubleClick)
    {
        Ui.WhenShown("frmWrite", f =>
        {
            Ui.Get<TextBox>(f, "txtValue").Text = text;
            Ui.Get<Button>(f, "btnOK").PerformClick();
        });
        // A double-click opens frmWrite for that row; otherwise the row is selected and the
        // context menu item opens it.
        if (doubleClick)
            Ui.Call(Grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, row));
        else
        {
            Select(row);
            C<ToolStripMenuItem>("cmnuDataWrite").PerformClick();
        }
    }

    /// <summary>A click on a row: it alone is selected.</summary>
    void Select(int row)
    {
        Grid.ClearSelection();
        Grid.Rows[row].Selected = true;
    }

    [Fact]
    public void OpenTcp_ReadOneThenAggiornaShowsEveryTypeAndHex_ThenClose()
    {
        using (Board.Tcp(Port, Presets))
        {
            Start();
            LoadCsv(Csv);
            OpenTcp(Port);
            Assert.True(C<Button>("btnStart").Enabled);
            Assert.True(C<ToolStripMenuItem>("mnuCommClose").Enabled);

            Select(1);
            C<ToolStripMenuItem>("cmnuDataRead").PerformClick();
            // Only the selected row is read, so row 0 keeps 0.
            Assert.True(Ui.WaitFor(() => Cell(1) == "-2"));
            Assert.Equal("0", Cell(0));

            // Logging is turned on so that Log() holds the Aggiorna start entry.
            C<ToolStripMenuItem>("mnuEnableLog").PerformClick();
            ProgressBar bar = C<ProgressBar>("barAlignment");
            int most = 0;
            C<Button>("btnStart").PerformClick();
            // The bar is sampled until btnStart is enabled again at the end of the pass; its
            // highest value shows that it moved.
            Assert.True(Ui.WaitFor(() => { most = Math.Max(most, bar.Value); return C<Button>("btnStart").Enabled; }));
            // U16 shows 0xFFFE as 65534 and S16 as -2; 1234 with two decimals is 12,34.
            Assert.Equal(new[] { "65534", "-2", "-16", "12,34", "65536", "1,5" }, Enumerable.Range(0, 6).Select(r => Cell(r)));
            Assert.True(most > 0);
            Assert.Equal(0, bar.Value);
            Assert.Contains("Avvio Aggiornamento", Log());

            // With the hex tick a one-register signed value shows its sign-extended 32-bit form,
            // 0xFFFFFFFE.
            Grid.Rows[1].Cells[3].Value = true;
            Assert.Equal("0xFFFFFFFE", Cell(1));
            // A click on the hex column header ticks the other rows too: unsigned 0xFFFE shows
            // zero-padded to eight digits and the 64-bit row with sixteen.
            Ui.Call(Grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(3, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Equal("0x0000FFFE", Cell(0));
            Assert.Equal("0x0000000000010000", Cell(4));

            // Closing disables Aggiorna, enables opening again and closes the TCP channel.
            C<ToolStripMenuItem>("mnuCommClose").PerformClick();
            Assert.False(C<Button>("btnStart").Enabled);
            Assert.True(C<ToolStripMenuItem>("mnuCommOpen").Enabled);
            Assert.False(Ui.Get<TCPConnection>(form, "mTCPChannel").IsOpen());
        }
    }

    [Fact]
    public void OpenTcpWhereNothingListens_ShowsTheErrorAndLeavesTheMenus()
    {
        Start();
        string message = null;
        Ui.AnswerMessage("OK", t => message = t);
        // Nothing listens on Port + 1, so the open fails with a message and the menus stay as they
        // were.
        OpenTcp(Port + 1);
        Assert.NotNull(message);
        Assert.True(C<ToolStripMenuItem>("mnuCommOpen").Enabled);
        Assert.False(C<ToolStripMenuItem>("mnuCommClose").Enabled);
        Assert.False(C<Button>("btnStart").Enabled);
    }

    [Fact]
    public void WriteOne_WithFunction06And16AndAsFloat_ThenTheGridShowsTheDevicesValue()
    {
        using (Board.Tcp(Port, Presets))
        {
            Start();
            LoadCsv(Csv);
            OpenTcp(Port);

            // Row 1 is S16 with write function 6: -300 reaches register 0x11 as 0xFED4 (65536 -
            // 300 = 65236).
            Write(1, "-300", true);
            Assert.True(Ui.WaitFor(() => Cell(1) == "-300"));
            // The float is written low word first: 2.25 is 0x40100000, so 0x20 gets 0 and 0x21
            // gets 0x4010.
            Write(5, "2,25", false);
            Assert.True(Ui.WaitFor(() => Cell(5) == "2,25"));
            // With the hex tick the text is read as hex; the S32 row uses function 16 and high
            // word first, so 0x12 gets 0xFFFF and 0x13 gets 0xFF00.
            Grid.Rows[2].Cells[3].Value = true;
            Write(2, "FFFFFF00", true);
            Assert.True(Ui.WaitFor(() => Cell(2) == "0xFFFFFF00"));

            // Text that does not fit: its message, and nothing is written.
            string message = null;
            Ui.WhenShown("frmWrite", f =>
            {
                Ui.Get<TextBox>(f, "txtValue").Text = "40000";
                Ui.AnswerMessage("OK", t => message = t);
                Ui.Get<Button>(f, "btnOK").PerformClick();
                // The refused OK leaves frmWrite open, so Cancel closes it.
                Ui.Get<Button>(f, "btnCancel").PerformClick();
            });
            Ui.Call(Grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 1));
            // 40000 lies outside row 1's signed 16-bit range, and 0x11 keeps 0xFED4, as checked at
            // the end.
            Assert.Equal("Inserire un valore tra -32767 e 32767", message);
            Ui.Pump(500);

            // The error counter with continuous reading off: it closes the link and leaves
            // continuous reading off.
            Ui.AnswerMessage("Yes");
            Ui.WhenShown("AlarmsList", a => a.Close());
            // The click is answered Yes and the AlarmsList window is closed as soon as it shows.
            Ui.Call(C<Label>("lblErrorCounter"), "OnClick", EventArgs.Empty);
            Assert.False(C<ToolStripMenuItem>("mnuEnableAsyncRead").Checked);
            Assert.True(C<ToolStripMenuItem>("mnuFile").Enabled);
            Assert.True(C<ToolStripMenuItem>("mnuCommOpen").Enabled);
            // Register 0x10 was never written and keeps its preset 0xFFFE.
            Assert.Equal(new ushort[] { 0xFFFE, 0xFED4, 0xFFFF, 0xFF00 }, Board.Read(Port, 0x10, 4));
            Assert.Equal(new ushort[] { 0x0000, 0x4010 }, Board.Read(Port, 0x20, 2));
        }
    }

    [Fact]
    public void OverRtu_ContinuousReadingUpdatesTickedRows_TimeoutsGoToTheErrorList()
    {
        using (Board board = Board.Rtu(Presets))
        {
            Start();
            LoadCsv(Csv);
            Ui.WhenShown("frmPortConfig", f =>
            {
                // The serial port name is chosen in frmPortConfig before the link opens.
                Ui.Get<ComboBox>(f, "cmbPort").Text = "COM1";
                Ui.Get<Button>(f, "btnOK").PerformClick();
            });
            C<ToolStripMenuItem>("mnuCommOpenRTU").PerformClick();
            Assert.True(Ui.Get<SerialPort>(form, "serModb").IsOpen);

            // Rows 1 and 3 are ticked for continuous reading; row 0 is not and stays 0.
            Grid.Rows[1].Cells[5].Value = true;
            Grid.Rows[3].Cells[5].Value = true;
            C<ToolStripMenuItem>("mnuEnableAsyncRead").PerformClick();
            Assert.True(Ui.WaitFor(() => Cell(1) == "-2" && Cell(3) == "12,34"), "letti: " + Cell(1) + " " + Cell(3));
            Assert.Equal("0", Cell(0));

            // A device address the stand-in does not serve: timeouts, counted instead of shown.
            C<TextBox>("txtDevAddress").Text = "2";
            Label counter = C<Label>("lblErrorCounter");
            Assert.True(Ui.WaitFor(() => counter.Text.Trim() == "2"), "errori: " + counter.Text);

            int rows = -1;
            string first = null;
            Ui.AnswerMessage("Yes");
            Ui.WhenShown("AlarmsList", a =>
            {
                DataGridView g = Ui.Get<DataGridView>(a, "dataGridAlarms");
                rows = g.Rows.Count;
                first = Convert.ToString(g.Rows[0].Cells[1].Value);
                a.Close();
            });
            Ui.Call(counter, "OnClick", EventArgs.Empty);
            // At least the two counted timeouts are listed, and the first row carries the no-reply
            // text.
            Assert.True(rows >= 2);
            Assert.Contains("Nessuna risposta ricevuta", first);
            // Showing the list closes the serial port.
            Assert.False(Ui.Get<SerialPort>(form, "serModb").IsOpen);

            // The serial line drops: Aggiorna reports it and closes the port, the program goes on.
            Ui.WhenShown("frmPortConfig", f => Ui.Get<Button>(f, "btnOK").PerformClick());
            C<ToolStripMenuItem>("mnuCommOpenRTU").PerformClick();
            Assert.True(Ui.Get<SerialPort>(form, "serModb").IsOpen);
            // Disposing the board drops the serial line while the port is still open.
            board.Dispose();
            string message = null;
            Ui.AnswerMessage("OK", t => message = t);
            C<Button>("btnStart").PerformClick();
            Assert.True(Ui.WaitFor(() => message != null && !Ui.Get<SerialPort>(form, "serModb").IsOpen));
            // mCommThread survives the failure, so the link can be opened again.
            Assert.True(Ui.Get<System.Threading.Thread>(form, "mCommThread").IsAlive);
            Assert.True(C<ToolStripMenuItem>("mnuCommOpen").Enabled);
        }
    }
}
