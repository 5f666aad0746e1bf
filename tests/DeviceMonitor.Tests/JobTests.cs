/*
 * Each test opens the form, works it through menus, handlers and dialogs, and then checks grid
 * cells, status labels and the PLC itself. Read and Write use the same PLCComm object the form
 * holds, so a value the test writes shows up after Tick, and a value the form writes can be read
 * back. With no ini files the tests expect device D0, 100 rows and a 500 ms interval.
 */
using DeviceMonitor;
using PLCLib;

/// <summary>One test for each job of the program, numbered as in the jobs list.</summary>
public class JobTests : FormTest
{
    [Fact]
    public void Job01_StartReadsSettingsAndHistory()
    {
        // Setting.ini supplies the maker, protocol, host and port; history.ini supplies the window
        // bounds and the polling interval.
        Start("[PLCCommunication]\r\nVender=OMRON\r\nProtocol=FINS\r\nHost=127.0.0.1\r\nPort=9600\r\n",
            "[Form]\r\nWidth=700\r\nHeight=500\r\nLeft=10\r\nTop=20\r\n[Option]\r\nInterval=1000\r\n");

        // The label joins the maker's display name, the protocol and host:port.
        Assert.Equal("オムロン FINS 127.0.0.1:9600", Status("stsSetting"));
        Assert.Equal(PLCComm.VenderNames.OMRON, Plc.VenderName);
        Assert.Equal(new[] { 700, 500, 10, 20 }, new[] { Form.Width, Form.Height, Form.Left, Form.Top });
        Assert.Equal(1000, Get<System.Windows.Forms.Timer>("tmrComm").Interval);
        Assert.Equal("1000ms", Status("stsInterval"));
        Assert.Equal("D0", Get<TextBox>("txtDevice").Text);
        // Word devices take one row each, so with 100 rows the last row, row 99, is D99.
        Assert.Equal(100, Grid.Rows.Count);
        Assert.Equal("D99", Cell(0, 99));
    }

    [Fact]
    public void Job02_DeviceAndSizeEntryRebuildTheDeviceColumn()
    {
        Start();
        // Lowercase text and a space are accepted. A bit device's start is rounded down to a
        // multiple of 16, so M5 becomes M0.
        Enter("txtDevice", "m 5");
        Enter("txtSize", "20");

        Assert.Equal("M0", Get<TextBox>("txtDevice").Text);
        Assert.Equal(20, Grid.Rows.Count);
        Assert.Equal(new[] { "M0", "M16", "M32" }, new[] { Cell(0, 0), Cell(0, 1), Cell(0, 2) });
        // Column c shows bit 16 - c, so column 13 on row 1 (M16) is bit 3, which is M19.
        Assert.Equal("M19", Grid[16 - 3, 1].ToolTipText);
        Assert.Contains("M0", Get<TextBox>("txtDevice").AutoCompleteCustomSource.Cast<string>());
    }

    [Fact]
    public void Job03_CommunicationStartsReadsOnEachTickAndStops()
    {
        Start();
        Menu("mnuEdit1");
        Assert.Equal("通信中", Status("stsConnection"));
        // Starting communication already reads once, so the cell shows 0 before any Tick.
        Assert.Equal("0", Cell(17, 0));
        Assert.EndsWith("ms", Status("stsTime"));
        Assert.True(Get<System.Windows.Forms.Timer>("tmrComm").Enabled);

        Write("D0", 42);
        Tick();
        Assert.Equal("42", Cell(17, 0));

        Menu("mnuEdit2");
        Assert.Equal("通信停止", Status("stsConnection"));
        Assert.False(Plc.IsOpened());
        Assert.Equal("---", Status("stsTime"));

        // Double-clicking the connection label toggles communication on and then off again.
        Call("StsConnection_DoubleClick", Form, EventArgs.Empty);
        Assert.True(Plc.IsOpened());
        Call("StsConnection_DoubleClick", Form, EventArgs.Empty);
        Assert.False(Get<System.Windows.Forms.Timer>("tmrComm").Enabled);
    }

    [Fact]
    public void Job04_EachRowShowsItsWordInEveryFormat()
    {
        Start();
        Menu("mnuEdit1");
        // D0,D1 = 0x00020001 low word first; D2,D3 = 1.5f; D4..D7 = 2.25; D8 = "AB"
        Write("D0", 1, 2, 0, 16320, 0, 0, 0, 16386, 0x4241);
        Write("D99", -2);
        Tick();

        Assert.Equal("1", Cell(17, 0));
        // From the test's own comment, D0 = 1 and D1 = 2 give 2 × 65536 + 1 = 131073 in the signed
        // and unsigned 32-bit columns, and 00020001 in the 32-bit hex column.
        Assert.Equal("131073", Cell(20, 0));
        Assert.Equal("131073", Cell(21, 0));
        Assert.Equal("00020001", Cell(22, 0));
        Assert.Equal("1.5", Cell(COL_FLOAT, 2));
        Assert.Equal("2.25", Cell(COL_DOUBLE, 4));
        Assert.Equal("AB", Cell(COL_ASCII, 8));
        // Column 16 is bit 0 of D0 = 1, so it is set; column 15, which is bit 1, is clear.
        Assert.Equal("●", Cell(16, 0));
        Assert.Equal("○", Cell(15, 0));
        // -2 shows as 65534 unsigned and FFFE in hex.
        Assert.Equal(new[] { "-2", "65534", "FFFE" }, new[] { Cell(17, 99), Cell(18, 99), Cell(19, 99) });
        // Row 99 has no D100, so the two-word types show ----. A double needs four words: row 97
        // would need D100 and shows ----, while row 96 (D96 to D99) fits.
        Assert.Equal("----", Cell(COL_INT32, 99));
        Assert.Equal("----", Cell(COL_FLOAT, 99));
        Assert.Equal("----", Cell(COL_DOUBLE, 97));
        Assert.NotEqual("----", Cell(COL_DOUBLE, 96));
    }

    [Fact]
    public void Job05_TypeButtonsShowAndHideTheirColumns()
    {
        Start();
        // chkType2 shows the unsigned 16-bit column and chkType9 the double column; clearing
        // chkType0 hides the 16 bit columns, 1 to 16.
        Get<CheckBox>("chkType2").Checked = true;
        Get<CheckBox>("chkType9").Checked = true;
        Get<CheckBox>("chkType0").Checked = false;

        Assert.True(Grid.Columns[COL_UINT16].Visible);
        Assert.True(Grid.Columns[COL_DOUBLE].Visible);
        Assert.False(Grid.Columns[COL_INT32].Visible);
        Assert.All(Enumerable.Range(1, 16), c => Assert.False(Grid.Columns[c].Visible));

        Get<CheckBox>("chkType9").Checked = false;
        Assert.False(Grid.Columns[COL_DOUBLE].Visible);
    }

    [Fact]
    public void Job06_TimerShowsOnlyItsContactAndCurrentValue()
    {
        Start();
        Enter("txtDevice", "TN0");
        Menu("mnuEdit1");
        Assert.Equal(0, Plc.SetBit("TS3"));
        Write("TN3", 123);
        Tick();

        // Only the name, contact and current-value columns stay visible for a TN device.
        Assert.Equal(new[] { 0, 16, COL_UINT16 }, Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Index));
        Assert.Equal("TN3", Cell(0, 3));
        // The contact column of row 3 reads TS3, which the test set.
        Assert.Equal(new[] { "○", "●", "○" }, new[] { Cell(16, 2), Cell(16, 3), Cell(16, 4) });
        Assert.Equal("123", Cell(COL_UINT16, 3));
    }

    [Fact]
    public void Job07_DoubleClickTogglesABit()
    {
        Start();
        Menu("mnuEdit1");
        // Column 6 is bit 10, so the first double-click gives D0 = 1024.
        ClickCell(6, 0, 2);
        Assert.Equal(1 << 10, Read("D0", 1)[0]);
        // Tick refreshes the grid to show the set bit before the second double-click clears it
        // back to 0.
        Tick();
        ClickCell(6, 0, 2);
        Assert.Equal(0, Read("D0", 1)[0]);

        Enter("txtDevice", "M0");
        Tick();
        // Column 13 on row 1 is M19, which is bit 3 of the word at M16, so the word reads 8.
        ClickCell(16 - 3, 1, 2);
        Assert.Equal(8, Read("M16", 1)[0]);
    }

    [Fact]
    public void Job08_ValueCellOpensItsInputAndWrites()
    {
        Start();
        Menu("mnuEdit1");
        // A single click on a value cell opens the integer input, titled with that row's device.
        OnDialog<InputInteger>(dlg =>
        {
            Assert.Equal("D5", dlg.Text);
            Answer(dlg, "1234");
        });
        ClickCell(COL_UINT16, 5);

        Assert.Equal(1234, Read("D5", 1)[0]);
    }

    [Fact]
    public void Job09_WriteDisableBlocksBitsAndValues()
    {
        Start();
        Menu("mnuEdit1");
        Menu("mnuEdit3");
        bool opened = false;
        OnDialog<InputDialog>(dlg =>
        {
            opened = true;
            Press(dlg, "キャンセル");
        });
        // With writing disabled, neither a double-click on a bit nor a click on a value changes D0
        // or opens any input.
        ClickCell(16, 0, 2);
        ClickCell(COL_UINT16, 0);

        Assert.True(Get<ToolStripMenuItem>("mnuEdit3").Checked);
        Assert.Equal(0, Read("D0", 1)[0]);
        Assert.False(opened);
    }

    [Fact]
    public void Job10_SettingsDialogSavesAndSwitchesMaker()
    {
        Start();
        Enter("txtDevice", "D10");
        OnDialog<SetupComm>(dlg =>
        {
            Assert.Equal("三菱", Controls<ComboBox>(dlg).First().Text);
            // The maker is chosen by its enum value used as the combo index.
            Controls<ComboBox>(dlg).First().SelectedIndex = (int)PLCComm.VenderNames.Keyence;
            Press(dlg, "OK");
        });
        Call("StsSetting_DoubleClick", Form, EventArgs.Empty);

        Assert.Equal("キーエンス MC_3E 127.0.0.1:5000", Status("stsSetting"));
        Assert.Contains("Vender=Keyence", File.ReadAllText(SettingFile));
        // Changing the maker resets the device to the new maker's first data device and replaces
        // the history with that single entry.
        Assert.Equal("DM0", Get<TextBox>("txtDevice").Text);
        Assert.Equal("DM1", Cell(0, 1));
        Assert.Equal(new[] { "DM0" }, Get<TextBox>("txtDevice").AutoCompleteCustomSource.Cast<string>());
    }

    [Fact]
    public void Job11_WordDataTransferCopiesAndFills()
    {
        Start();
        Menu("mnuEdit1");
        Write("D0", 1, 2, 3);
        OnDialog<WordDataForm>(dlg =>
        {
            // Lowercase d0 is accepted; the check below shows the box is rewritten as D0.
            Get<TextBox>(dlg, "txtSrcB").Text = "d0";
            Get<TextBox>(dlg, "txtDestB").Text = "D100";
            Get<TextBox>(dlg, "txtSizeB").Text = "3";
            Call(dlg, "BtnBMOV_Click", dlg, EventArgs.Empty);
            Get<TextBox>(dlg, "txtSrcF").Text = "65535";
            Get<TextBox>(dlg, "txtDestF").Text = "D200";
            Get<TextBox>(dlg, "txtSizeF").Text = "2";
            Call(dlg, "BtnFMOV_Click", dlg, EventArgs.Empty);
            Assert.Equal("D0", Get<TextBox>(dlg, "txtSrcB").Text);
            // Setting DialogResult closes the modal dialog, so Menu returns.
            dlg.DialogResult = DialogResult.Cancel;
        });
        Menu("mnuEdit4");

        // BMOV copies three words, D0 to D2, into D100 to D102; D103 stays 0.
        Assert.Equal(new short[] { 1, 2, 3, 0 }, Read("D100", 4));
        // FMOV fills two words with 65535, which reads back as -1 in a short; D202 stays 0.
        Assert.Equal(new short[] { -1, -1, 0 }, Read("D200", 3));
    }

    [Fact]
    public void Job12_IntervalDialogSetsTheTimer()
    {
        Start();
        OnDialog<InputInteger>(dlg => Answer(dlg, "2000"));
        Call("StsInterval_DoubleClick", Form, EventArgs.Empty);

        Assert.Equal(2000, Get<System.Windows.Forms.Timer>("tmrComm").Interval);
        Assert.Equal("2000ms", Status("stsInterval"));
    }

    [Fact]
    public void Job13_FailedReadShowsItsErrorCodeUntilCleared()
    {
        Start();
        Enter("txtDevice", "D12280");
        Menu("mnuEdit1");
        // A failed read shows its code as eight hex digits, and that code is not zero.
        Assert.Matches("0x[0-9A-F]{8}$", Status("stsError"));
        Assert.DoesNotContain("0x00000000", Status("stsError"));

        Call("StsError_DoubleClick", Form, EventArgs.Empty);
        Assert.Equal(" エラーコード： ---", Status("stsError"));
    }

    [Fact]
    public void Job14_ViewOptions()
    {
        Start();
        // These items set always-on-top, hide the status strip, hide the time label and turn
        // tooltips off, as the asserts check.
        Menu("mnuView0");
        Menu("mnuView1");
        Menu("mnuView2_3");
        Menu("mnuView7");
        Assert.True(Form.TopMost);
        Assert.False(Get<StatusStrip>("stsApp").Visible);
        Assert.False(Get<ToolStripStatusLabel>("stsTime").Visible);
        Assert.False(Get<ToolTip>("tipApp").Active);

        // As traced here: mnuView5 lowers opacity by 0.05 but not below 0.15, mnuView6 drops it
        // straight to 0.15, mnuView4 raises it by 0.05, and mnuView3 restores full opacity.
        Menu("mnuView5");
        Assert.Equal(0.95, Form.Opacity, 2);
        Menu("mnuView6");
        Assert.Equal(0.15, Form.Opacity, 2);
        Menu("mnuView5");
        Assert.Equal(0.15, Form.Opacity, 2);
        Menu("mnuView4");
        Assert.Equal(0.20, Form.Opacity, 2);
        Menu("mnuView3");
        Assert.Equal(1.0, Form.Opacity, 2);
    }

    [Fact]
    public void Job15_HistoryIsSavedOnCloseAndRestored()
    {
        Start();
        Form.SetBounds(30, 40, 640, 480);
        Menu("mnuView0");
        Menu("mnuView2_4");
        Menu("mnuView6");
        Menu("mnuEdit3");
        // Closing writes history.ini; the second Start reads it back.
        Form.Close();

        Start();
        Assert.Equal(new[] { 30, 40, 640, 480 }, new[] { Form.Left, Form.Top, Form.Width, Form.Height });
        Assert.True(Form.TopMost);
        Assert.False(Get<ToolStripStatusLabel>("stsSetting").Visible);
        Assert.Equal(0.15, Form.Opacity, 2);
        Assert.True(Get<ToolStripMenuItem>("mnuEdit3").Checked);
        // The interval was never changed, so the default of 500 is what gets saved and restored.
        Assert.Equal(500, Get<System.Windows.Forms.Timer>("tmrComm").Interval);
    }

    [Fact]
    public void Job16_VersionInformation()
    {
        Start();
        string[] shown = null;
        OnDialog<VersionForm>(dlg =>
        {
            // The window title is added to the label texts so that one list covers every shown
            // string.
            shown = Controls<Label>(dlg).Select(l => l.Text).Append(dlg.Text).ToArray();
            Press(dlg, "OK");
        });
        Menu("mnuHelp0");

        Assert.Contains("バージョン情報", shown);
        Assert.Contains("PLC Device Monitor", shown);
        // The version shown must come from MainForm's assembly.
        Assert.Contains(shown, s => s.Contains(typeof(MainForm).Assembly.GetName().Version.ToString()));
    }

    [Fact]
    public void Job17_ExitStopsCommunicationAndCloses()
    {
        Start();
        Menu("mnuEdit1");
        // Kept before the exit, because it is checked after the form has been disposed.
        PLCComm plc = Plc;
        Menu("mnuFile0");

        Assert.True(Form.IsDisposed);
        Assert.False(plc.IsOpened());
        Assert.True(File.Exists(HistoryFile));
    }
}
