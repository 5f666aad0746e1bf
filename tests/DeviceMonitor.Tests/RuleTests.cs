/*
 * Covers the checks the jobs depend on: refused device, size and dialog input, the history limit,
 * each maker's timer and counter pairs, how each value type encodes its words, byte order and
 * float formats, the settings lock while communicating, and clamping of stored history.
 */
using PLCLib;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : FormTest
{
    /// <summary>
    /// Only the maker and protocol are written, so host and port stay at their defaults.
    /// </summary>
    private static string Setting(string vender, string protocol) =>
        $"[PLCCommunication]\r\nVender={vender}\r\nProtocol={protocol}\r\n";

    [Fact]
    public void WrongDeviceOrSizeTurnsYellowAndChangesNothing()
    {
        Start();
        // Each bad entry turns the box yellow and leaves the grid starting at D0, and an empty
        // entry is refused as well.
        foreach (string text in new[] { "Q5", "D5.1", "D99999", "" })
        {
            Enter("txtDevice", text);
            Assert.Equal(Color.Yellow, Get<TextBox>("txtDevice").BackColor);
            Assert.Equal("D0", Cell(0, 0));
        }
        // Sizes of 0 and 4097 and text that is not a number are all refused, while the upper limit
        // of 4096 is accepted.
        foreach (string text in new[] { "0", "4097", "x" })
        {
            Enter("txtSize", text);
            Assert.Equal(Color.Yellow, Get<TextBox>("txtSize").BackColor);
            Assert.Equal(100, Grid.Rows.Count);
        }
        Enter("txtSize", "4096");
        Assert.Equal(4096, Grid.Rows.Count);
    }

    [Fact]
    public void DeviceHistoryKeepsTheLatestSixteen()
    {
        Start();
        // Together with the starting D0, this makes 18 entries. Keeping the newest 16 leaves D2 to
        // D17, oldest first, and entering D17 again adds no duplicate.
        for (int ni = 1; ni <= 17; ni++)
        {
            Enter("txtDevice", "D" + ni);
        }
        Enter("txtDevice", "D17");
        var history = Get<TextBox>("txtDevice").AutoCompleteCustomSource.Cast<string>().ToArray();

        Assert.Equal(16, history.Length);
        Assert.Equal("D2", history[0]);
        Assert.Equal("D17", history[15]);
    }

    [Theory]
    [InlineData("Mitsubishi", "MC_3E", "CN0", "CS", "CN")]
    [InlineData("Mitsubishi", "MC_3E", "TC0", "TC", "TN")]
    [InlineData("OMRON", "FINS", "T0", "T", "TN")]
    [InlineData("OMRON", "FINS", "CN0", "C", "CN")]
    [InlineData("Panasonic", "MC_3E", "TS0", "T", "TS")]
    [InlineData("Panasonic", "MEWTOCOL_COM", "C0", "C", "CC")]
    [InlineData("Keyence", "MC_3E", "TU0", "TU", "TP")]
    [InlineData("Keyence", "MC_3E", "CP0", "CU", "CP")]
    public void TimerAndCounterRowsPairContactWithCurrentValue(string vender, string protocol, string device, string contact, string word)
    {
        // Each row names a timer or counter, and the maker sets which device gives its contact and
        // which gives its current value.
        Start(Setting(vender, protocol));
        Enter("txtDevice", device);
        Menu("mnuEdit1");
        Assert.Equal(0, Plc.SetBit(contact + "20"));
        Write(word + "20", 77);
        Tick();

        // The trailing 0 is dropped and 20 is added, so CN0 becomes CN20, the name of row 20.
        Assert.Equal(device.Substring(0, device.Length - 1) + "20", Cell(0, 20));
        Assert.Equal(new[] { "○", "●", "○" }, new[] { Cell(16, 19), Cell(16, 20), Cell(16, 21) });
        Assert.Equal("77", Cell(COL_UINT16, 20));
        Assert.Equal("0", Cell(COL_UINT16, 21));
    }

    [Fact]
    public void TimerValueInputWritesTheRowsOwnCurrentValue()
    {
        Start();
        Enter("txtDevice", "TN0");
        Menu("mnuEdit1");
        Tick();
        // The Tick before the click fills row 5, so the input goes to that row's own current
        // value.
        OnDialog<InputInteger>(dlg => Answer(dlg, "321"));
        ClickCell(COL_UINT16, 5);
        Tick();

        // TN5 is written and TN0, the start of the block, is left alone.
        Assert.Equal(new short[] { 0, 321 }, new[] { Read("TN0", 1)[0], Read("TN5", 1)[0] });
        Assert.Equal("321", Cell(COL_UINT16, 5));
        Assert.Equal("0", Cell(COL_UINT16, 0));
    }

    [Fact]
    public void WordBitNamesFollowTheMakersBitNotation()
    {
        Start(Setting("OMRON", "FINS"));
        Menu("mnuEdit1");
        // Column 6 is bit 10 of D3, both when writing and when shown after the Tick.
        ClickCell(6, 3, 2);
        Assert.Equal(1 << 10, Read("D3", 1)[0]);
        Tick();
        Assert.Equal("●", Cell(6, 3));
    }

    [Theory]
    [InlineData(17, "-5", new short[] { -5 })]
    [InlineData(19, "ABCD", new short[] { unchecked((short)0xABCD) })]
    [InlineData(COL_INT32, "-131072", new short[] { 0, -2 })]
    [InlineData(21, "4294967295", new short[] { -1, -1 })]
    [InlineData(22, "12345678", new short[] { 0x5678, 0x1234 })]
    [InlineData(COL_ASCII, "ABC", new short[] { 0x4241, 0x43 })]
    [InlineData(COL_FLOAT, "1.5", new short[] { 0, 16320 })]
    [InlineData(COL_DOUBLE, "2.25", new short[] { 0, 0, 0, 16386 })]
    public void EachValueTypeWritesItsWords(int col, string input, short[] words)
    {
        Start();
        Menu("mnuEdit1");
        // All six words start at 0x7777, so any word the input does not write stays visible.
        Write("D10", Enumerable.Repeat((short)0x7777, 6).ToArray());
        Tick();
        OnDialog<InputDialog>(dlg => Answer(dlg, input));
        ClickCell(col, 10);

        // For example, -131072 is 0xFFFE0000, low word first, which gives 0 then -2; ABC packs two
        // characters per word, low byte first, as 0x4241 and then 0x0043.
        short[] expected = words.Concat(Enumerable.Repeat((short)0x7777, 6 - words.Length)).ToArray();
        Assert.Equal(expected, Read("D10", 6));
    }

    [Fact]
    public void WrongInputKeepsTheDialogOpenAndWritesNothing()
    {
        Start();
        Menu("mnuEdit1");
        bool stayed = false;
        OnDialog<InputInteger>(dlg =>
        {
            // 70000 does not fit the signed 16-bit column 17, so the dialog stays open with a
            // yellow box.
            Answer(dlg, "70000");
            stayed = dlg.Visible && Controls<TextBox>(dlg).First().BackColor == Color.Yellow;
            Press(dlg, "キャンセル");
        });
        ClickCell(17, 0);

        Assert.True(stayed);
        Assert.Equal(0, Read("D0", 1)[0]);
    }

    [Fact]
    public void CellsPastTheBlockOpenNoInput()
    {
        Start();
        Menu("mnuEdit1");
        bool opened = false;
        OnDialog<InputDialog>(dlg =>
        {
            opened = true;
            Press(dlg, "キャンセル");
        });
        // Row 99 cannot hold a double, so clicking its ---- cell opens no input.
        ClickCell(COL_DOUBLE, 99);

        Assert.Equal("----", Cell(COL_DOUBLE, 99));
        Assert.False(opened);
    }

    [Fact]
    public void ByteOrderAndFloatFormatChangeTheText()
    {
        Start();
        Menu("mnuEdit1");
        Write("D0", 0x4241, 0, 0, 16320);
        // rdoHL swaps the two bytes of each word, so 0x4241 reads BA instead of AB.
        Get<RadioButton>("rdoHL").Checked = true;
        Get<RadioButton>("rdoDecimal").Checked = true;
        Tick();
        Assert.Equal("BA", Cell(COL_ASCII, 0));
        // The expected text is formatted in the current culture, so the check does not depend on
        // the decimal separator.
        Assert.Equal(1.5f.ToString("F"), Cell(COL_FLOAT, 2));

        Get<RadioButton>("rdoExp").Checked = true;
        Tick();
        Assert.Equal(1.5f.ToString("E"), Cell(COL_FLOAT, 2));
        Assert.Equal(0.0.ToString("E"), Cell(COL_DOUBLE, 4));
    }

    [Fact]
    public void IntervalOutsideItsRangeIsRefused()
    {
        Start();
        bool stayed = false;
        OnDialog<InputInteger>(dlg =>
        {
            // 50 ms is refused, so the dialog stays open and the interval stays at 500.
            Answer(dlg, "50");
            stayed = dlg.Visible;
            Press(dlg, "キャンセル");
        });
        Call("StsInterval_DoubleClick", Form, EventArgs.Empty);

        Assert.True(stayed);
        Assert.Equal(500, Get<System.Windows.Forms.Timer>("tmrComm").Interval);
    }

    [Fact]
    public void SettingsKeepTheDeviceWhenOnlyTheHostChangesAndAreLockedWhileCommunicating()
    {
        Start();
        Enter("txtDevice", "D10");
        // Answer fills only the dialog's first text box; with only the host changed, the device
        // and its two history entries are kept.
        OnDialog<PLCLib.SetupComm>(dlg => Answer(dlg, "localhost"));
        Menu("mnuEdit0");
        Assert.Equal("三菱 MC_3E localhost:5000", Status("stsSetting"));
        Assert.Equal("D10", Cell(0, 0));
        Assert.Equal(2, Get<TextBox>("txtDevice").AutoCompleteCustomSource.Count);

        Menu("mnuEdit1");
        bool opened = false;
        // While communicating, neither the menu item nor a double-click on the label opens the
        // settings dialog.
        OnDialog<PLCLib.SetupComm>(dlg =>
        {
            opened = true;
            Press(dlg, "キャンセル");
        });
        Menu("mnuEdit0");
        Call("StsSetting_DoubleClick", Form, EventArgs.Empty);
        Assert.False(opened);
    }

    [Fact]
    public void WrongTransferBoxStopsTheTransfer()
    {
        Start();
        Menu("mnuEdit1");
        Write("D0", 5);
        OnDialog<DeviceMonitor.WordDataForm>(dlg =>
        {
            Get<TextBox>(dlg, "txtSizeB").Text = "0";
            Call(dlg, "BtnBMOV_Click", dlg, EventArgs.Empty);
            Assert.Equal(Color.Yellow, Get<TextBox>(dlg, "txtSizeB").BackColor);
            // -32769 is below the short range, so this fill is refused too.
            Get<TextBox>(dlg, "txtSrcF").Text = "-32769";
            Call(dlg, "BtnFMOV_Click", dlg, EventArgs.Empty);
            Get<TextBox>(dlg, "txtSrcF").Text = "7";
            Get<TextBox>(dlg, "txtDestF").Text = "ZZ1";
            Call(dlg, "BtnFMOV_Click", dlg, EventArgs.Empty);
            Assert.Equal(Color.Yellow, Get<TextBox>(dlg, "txtDestF").BackColor);
            dlg.DialogResult = DialogResult.Cancel;
        });
        Menu("mnuEdit4");

        // Every bad box stopped its transfer, so D1000 and D1001 stay zero.
        Assert.Equal(new short[] { 0, 0 }, Read("D1000", 2));
    }

    [Fact]
    public void StoredHistoryOutOfRangeIsClampedOrDefaulted()
    {
        Start(null, "[Form]\r\nWidth=-5\r\nTop=-1\r\n"
            + "[View]\r\nOpacity=5\r\n[Option]\r\nInterval=20\r\n");

        // As asserted, a negative width and top fall back to 600 and 200, and an interval of 20
        // rises to 100.
        Assert.Equal(600, Get<int>("_LastFormW"));
        Assert.Equal(200, Get<int>("_LastFormY"));
        Assert.Equal(0.15, Form.Opacity, 2);
        Assert.Equal(100, Get<System.Windows.Forms.Timer>("tmrComm").Interval);
    }
}
