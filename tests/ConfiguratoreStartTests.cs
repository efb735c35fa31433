/*
 * Checks how the Taldenia configurator starts and keeps its settings: interface texts come from
 * Language.ini under the section of the chosen language, link settings from Settings.ini, and a
 * key missing from either file is written back with its default. Settings changed in frmSettings
 * apply at once on OK, are saved when the form closes and are read back at the next Start. The INI
 * class and loadFromIni are also checked on their own, and each test writes the files it needs
 * before calling Start.
 */
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using IniClassReadWrite;
using Xunit;

public class ConfiguratoreStartTests : TaldeniaTest
{
    [Fact]
    public void Start_TakesTextsFromLanguageIniAndSettingsFromSettingsIni()
    {
        // Only cmd Read is given under [Italiano], so cmdRead takes this text while cmdWrite keeps
        // its own.
        Ui.WriteFile("Language.ini", "[Italiano]\ncmd Read=Leggi tutto\n");
        Ui.WriteFile("Settings.ini", "[SERIALE]\nMODBUS=7\n");
        Start();

        Assert.Equal("Configuratore Taldenia", form.Text);
        Assert.Equal("Leggi tutto", C<Button>("cmdRead").Text);
        Assert.Equal("Scrivi", C<Button>("cmdWrite").Text);
        // cbIngressiDac8 lists 29 DAC inputs, the reset entry first.
        var ingressi = C<ComboBox>("cbIngressiDac8").Items.Cast<string>().ToList();
        Assert.Equal(29, ingressi.Count);
        Assert.Equal("Reset uscita DAC", ingressi[0]);
        Assert.Contains("Potenza trifase attiva", ingressi);
        // The serial-line texts are not DAC inputs.
        Assert.DoesNotContain("9600", ingressi);
        Assert.DoesNotContain("Even", ingressi);
        Assert.Equal(new[] { "Lineare", "Quadratica" }, C<ComboBox>("cbCurvaDAC1").Items.Cast<string>());
        Assert.Equal(new[] { "4 Fili", "Aron" }, C<ComboBox>("cbInserzione").Items.Cast<string>());
        Assert.Equal(7, Data.serial.modbusAddress);

        // The missing keys were written with their defaults.
        Assert.Contains("BAUDRATE=9600", Ui.ReadFile("Settings.ini"));
        Assert.Contains("descrizioni 1=Tensione fase 1", Ui.ReadFile("Language.ini"));
    }

    [Fact]
    public void Settings_OkAppliesAndIsSavedCancelLeaves()
    {
        Start();
        Ui.WhenShown("frmSettings", f =>
        {
            Ui.Get<MaskedTextBox>(f, "mtbModbus").Text = "9";
            Ui.Get<ComboBox>(f, "cbParity1").Text = "Even";
            Ui.Get<CheckBox>(f, "cbEthernet").Checked = true;
            Ui.Get<MaskedTextBox>(f, "mtbEth1").Text = "127";
            Ui.Get<MaskedTextBox>(f, "mtbEth2").Text = "0";
            Ui.Get<MaskedTextBox>(f, "mtbEth3").Text = "0";
            Ui.Get<MaskedTextBox>(f, "mtbEth4").Text = "1";
            Ui.Get<Button>(f, "cmdOk").PerformClick();
        });
        // OK applies the new values at once, before anything is saved.
        C<Button>("cmdSettings").PerformClick();
        Assert.Equal(9, Data.serial.modbusAddress);
        Assert.Equal(Parity.Even, Data.serial.Parity);

        Ui.WhenShown("frmSettings", f =>
        {
            Ui.Get<MaskedTextBox>(f, "mtbModbus").Text = "5";
            // Cancel discards the edited address 5.
            Ui.Get<Button>(f, "cmdAnnulla").PerformClick();
        });
        // The menu item opens the same dialog as the button.
        C<ToolStripMenuItem>("settingsToolStripMenuItem").PerformClick();
        Assert.Equal(9, Data.serial.modbusAddress);

        // An empty address or baud rate keeps the previous value.
        Ui.WhenShown("frmSettings", f =>
        {
            Ui.Get<MaskedTextBox>(f, "mtbModbus").Text = "";
            Ui.Get<ComboBox>(f, "cbBaudrate1").Text = "";
            Ui.Get<Button>(f, "cmdOk").PerformClick();
        });
        C<Button>("cmdSettings").PerformClick();
        Assert.Equal(9, Data.serial.modbusAddress);
        // The baud rate stays at its default 9600.
        Assert.Equal(9600, Data.serial.BaudRate);

        // Closing the form writes the settings to Settings.ini, the ethernet box as MODEON.
        Close();
        string ini = Ui.ReadFile("Settings.ini");
        Assert.Contains("MODBUS=9", ini);
        Assert.Contains("PARITY=Even", ini);
        Assert.Contains("MODEON=True", ini);
        Assert.Contains("ADDRESS=127.0.0.1" + System.Environment.NewLine, ini);

        // A new Start reads the saved values back into the dialog.
        Start();
        string shown = null;
        Ui.WhenShown("frmSettings", f =>
        {
            shown = Ui.Get<MaskedTextBox>(f, "mtbModbus").Text + " " + Ui.Get<ComboBox>(f, "cbParity1").Text;
            Ui.Get<Button>(f, "cmdAnnulla").PerformClick();
        });
        C<Button>("cmdSettings").PerformClick();
        Assert.Equal("9 Even", shown);
    }

    [Fact]
    public void LanguageChosenInSettings_SwitchesTextsAndListsNowAndAtNextStart()
    {
        // LANGUAGES names the languages on offer, here Italiano and English.
        Ui.WriteFile("Settings.ini", "[SYSTEM]\nLANGUAGES=Italiano/English\n");
        // The English section gives a title, one button text, one DAC input and one curve name.
        Ui.WriteFile("Language.ini", "[English]\nIntestazioneForm=DAC configurator\ncmd Read=Read\ndescrizioni 1=Phase 1 voltage\ncurve 0=Linear\n");
        Start();
        Assert.Equal("Configuratore Taldenia", form.Text);

        Ui.WhenShown("frmSettings", f =>
        {
            Ui.Get<ComboBox>(f, "cbLanguage").SelectedItem = "English";
            Ui.Get<Button>(f, "cmdOk").PerformClick();
        });
        C<Button>("cmdSettings").PerformClick();
        // After OK the title, the buttons and the DAC lists change without a restart, as checked
        // on cbIngressiDac3 and cbCurvaDAC5.
        Assert.Equal("DAC configurator", form.Text);
        Assert.Equal("Read", C<Button>("cmdRead").Text);
        Assert.Contains("Phase 1 voltage", C<ComboBox>("cbIngressiDac3").Items.Cast<string>());
        Assert.Equal("Linear", C<ComboBox>("cbCurvaDAC5").Items[0]);

        Close();
        // The choice is saved, so the next Start opens in English.
        Start();
        Assert.Equal("DAC configurator", form.Text);
        Assert.Equal("Linear", C<ComboBox>("cbCurvaDAC1").Items[0]);
    }

    [Fact]
    public void FileExit_ClosesTheProgramAndSavesTheSettings()
    {
        Start();
        // Deleting the file first shows that the exit itself writes it again.
        Ui.Delete("Settings.ini");
        C<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();
        // The close goes through the message loop before the form is checked.
        Application.DoEvents();
        Assert.True(form.IsDisposed);
        Assert.Contains("LANGUAGE=Italiano", Ui.ReadFile("Settings.ini"));
    }

    [Fact]
    public void Ini_MissingKeyWritesDefault_ValueReadsBack_CaseIgnored()
    {
        string file = Path.Combine(Path.GetTempPath(), "prova_ini.ini");
        File.Delete(file);
        INI ini = new INI();
        ini.FileName = file;

        // A missing key returns the default and writes it to the file.
        Assert.Equal("uno", ini.GetIniValue("Sezione", "Chiave", "uno"));
        Assert.Contains("Chiave=uno", File.ReadAllText(file));
        Assert.True(ini.WriteIniValue("Sezione", "Altra", "due"));
        // Section and key names match without regard to case, so this overwrites Chiave.
        Assert.True(ini.WriteIniValue("SEZIONE", "chiave", "tre"));
        Assert.Equal("tre", ini.GetIniValue("sezione", "CHIAVE", "x"));
        Assert.Equal("due", ini.GetIniValue("Sezione", "Altra", "x"));
        // A missing section is created with the key and its default.
        Assert.Equal("quattro", ini.GetIniValue("Nuova", "Chiave", "quattro"));
        // One line per key: the write replaced the value instead of adding a second line.
        Assert.Equal(1, File.ReadAllLines(file).Count(l => l.ToLower().StartsWith("chiave=")
            && !l.Contains("quattro")));
        // An empty value counts as missing and is replaced by the default.
        ini.WriteIniValue("Sezione", "Vuota", "");
        Assert.Equal("cinque", ini.GetIniValue("Sezione", "Vuota", "cinque"));
        File.Delete(file);
    }

    [Fact]
    public void LoadFromIni_ParsesEnumNamesAndModeOn_UnknownNamesKeepThePreviousValue()
    {
        // Enum names are parsed into StopBits, Parity and Handshake, the port name is upper-cased,
        // and MODEON=false turns ethernet mode off.
        Ui.WriteFile("Settings.ini", "[SERIALE]\nSTOP_BIT=Two\nPARITY=Even\nHANDSHAKE=XOnXOff\nCOM=com3\n[ETHERNET]\nMODEON=false\n");
        Start();
        Assert.Equal(StopBits.Two, Data.serial.StopBits);
        Assert.Equal(Parity.Even, Data.serial.Parity);
        Assert.Equal(Handshake.XOnXOff, Data.serial.Handshake);
        Assert.Equal("COM3", Data.serial.PortName);
        Assert.False(Data.serial.ethernetMode);

        // Tre is no StopBits name, so Two stays; names are matched without regard to case, so even
        // and tRuE still convert.
        Ui.WriteFile("Settings.ini", "[SERIALE]\nSTOP_BIT=Tre\nPARITY=even\n[ETHERNET]\nMODEON=tRuE\n");
        Ui.Call(form, "loadFromIni");
        Assert.Equal(StopBits.Two, Data.serial.StopBits);
        Assert.Equal(Parity.Even, Data.serial.Parity);
        Assert.True(Data.serial.ethernetMode);

        // A value that does not convert ends the reading: the later keys keep their values.
        Ui.WriteFile("Settings.ini", "[SERIALE]\nMODBUS=abc\nPARITY=Odd\n");
        Ui.Call(form, "loadFromIni");
        Assert.Equal(Parity.Even, Data.serial.Parity);
    }

    [Fact]
    public void SerialNumber_StaysLockedWithoutTheUnlockCode()
    {
        // MAT_CHANGE holds a value that is not the unlock code, so the serial number box refuses
        // edits.
        Ui.WriteFile("Settings.ini", "[SYSTEM]\nMAT_CHANGE=sblocca\n");
        Start();
        TextBox tb = C<TextBox>("tbMatricola");
        Ui.Enter(tb, "AB12");
        // No register is marked changed and the box is not shown in red.
        Assert.DoesNotContain(Data.Matricola, m => m.changed);
        Assert.NotEqual(Color.Red, tb.ForeColor);
    }
}
