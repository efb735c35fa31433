/*
 * Checks the Modbus configurator's start and its register list: the window as it first opens,
 * loading a CSV into the grid, the About box, the timeout boxes in the menu, the logger switch,
 * and the CSV reader on its own. CSV lines hold nine ';'-separated fields. A line with no
 * separator becomes a separator row, while lines with three or eight fields or a non-hex address
 * are left out.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ModbConfigurator;
using Xunit;

public class ModbStartTests : ModbTest
{
    [Fact]
    public void Start_ShowsAnEmptyGridWithItsIconAndOpensTheLog()
    {
        Start();
        Assert.Equal("Configuratore Modbus", form.Text);
        Assert.NotNull(form.Icon);
        // The grid starts empty, and Aggiorna stays off until a link is open.
        Assert.Equal(0, Grid.Rows.Count);
        Assert.False(C<Button>("btnStart").Enabled);
        Assert.Contains("LOGGER STARTED", Log());
    }

    [Fact]
    public void LoadingACsv_ListsRegistersSeparatorsAndSkipsMalformedLines()
    {
        Start();
        // A second line for address 0x0010 replaces the first in its row instead of adding one, so
        // five lines give three rows.
        LoadCsv("0010;Tensione;Tensione fase 1;2;16;0;0;0;0",
                "00A1;Corrente;Corrente fase 1;1;6;0;1;4;2",
                "",
                "0012;Malformata;tre campi",
                "0010;TensioneBis;Sostituisce 0x0010;2;16;0;0;0;0");
        Assert.Equal(3, Grid.Rows.Count);
        Assert.Equal(new object[] { "0x0010", "TensioneBis", "Sostituisce 0x0010" },
            new[] { Grid.Rows[0].Cells[0].Value, Grid.Rows[0].Cells[1].Value, Grid.Rows[0].Cells[4].Value });
        Assert.Equal("0x00A1", Grid.Rows[1].Cells[0].Value);
        // The empty line becomes a separator row, its address shown as - on a red background.
        Assert.Equal("-", Grid.Rows[2].Cells[0].Value);
        Assert.Equal(Color.Red, Grid.Rows[2].DefaultCellStyle.BackColor);
    }

    [Fact]
    public void About_OpensAndCloses()
    {
        Start();
        string text = null;
        Ui.WhenShown("frmAbout", f =>
        {
            text = Ui.Get<Label>(f, "label1").Text;
            Ui.Get<Button>(f, "btnOK").PerformClick();
        });
        C<ToolStripMenuItem>("mnuAbout").PerformClick();
        Assert.Contains("ModbConfigurator", text);
        // OK closes the box, and no frmAbout stays open.
        Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmAbout);
    }

    [Fact]
    public void MenuBoxes_TakeDigitsOnlyAndSetTheTimes()
    {
        Start();
        foreach (var box in new[] { new[] { "mnuPollTO", "mPollTO" }, new[] { "mnuReadTO", "mReadTO" }, new[] { "mnuAsyncReadTO", "mAsyncReadTO" } })
        {
            ToolStripTextBox tb = C<ToolStripTextBox>(box[0]);
            KeyPressEventArgs letter = new KeyPressEventArgs('a'), digit = new KeyPressEventArgs('5');
            Ui.Call(tb, "OnKeyPress", letter);
            Ui.Call(tb, "OnKeyPress", digit);
            // Letters are swallowed and digits pass.
            Assert.True(letter.Handled);
            Assert.False(digit.Handled);
            tb.Text = "250";
            // Setting the text updates the matching timeout field at once.
            Assert.Equal(250, Ui.Get<int>(form, box[1]));
        }
    }

    [Fact]
    public void LoggerMenu_LogsOnlyWhileOn()
    {
        Start();
        // Logger.Add writes only while mnuEnableLog is on; the first click turns it on and the
        // second turns it off.
        Logger.Add("prima");
        C<ToolStripMenuItem>("mnuEnableLog").PerformClick();
        Logger.Add("durante");
        C<ToolStripMenuItem>("mnuEnableLog").PerformClick();
        Logger.Add("dopo");
        string log = Log();
        Assert.Contains("durante", log);
        Assert.DoesNotContain("prima", log);
        Assert.DoesNotContain("dopo", log);
    }

    [Fact]
    public void Csv_ReadsNineFieldsHexAddressSignedTypeAndDecimals()
    {
        string file = Path.Combine(dir, "regole.csv");
        File.WriteAllLines(file, new[] {
            "00a0;Nome;Descrizione;4;6;123;1;100;3",
            "00B0;Senza segno;x;1;16;0;0;6;0",
            "00C0;Otto campi;x;1;16;0;0;6",
            "00G0;Indirizzo non esadecimale;x;1;16;0;0;6;0",
            "separatore" });
        Hashtable regs = new Hashtable();
        ArrayList list = new ArrayList();
        // LoadRegisters returns true for a file it read and false for a missing one.
        Assert.True(new CSV().LoadRegisters(file, ref regs, ref list));
        Assert.False(new CSV().LoadRegisters(Path.Combine(dir, "manca.csv"), ref regs, ref list));

        // Three entries remain: the lower-case hex 00a0, 00B0 and the separator; the eight-field
        // line and 00G0 are skipped.
        Assert.Equal(3, list.Count);
        ModbRegister r = (ModbRegister)list[0];
        // Field order: address, name, register count, write function, default, signed flag (1
        // here), data type and decimal digits.
        Assert.Equal(new object[] { (ushort)0xA0, "Nome", (ushort)4, (ushort)6, 123u, true, 100, 3 },
            new object[] { r.mAddress, r.mName, r.mNrOfRegs, r.mWriteFnc, r.mDefaultValue, r.mSigned, r.mDataType, r.mDecimalDigits });
        Assert.False(((ModbRegister)list[1]).mSigned);
        Assert.True(((ModbRegister)list[2]).mIsSeparator);
    }
}
