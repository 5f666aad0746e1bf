/*
 * Implements the main window of a PLC device monitor: the user enters a start device and a word
 * count, and the grid shows each word as 16 bits and as 16-bit and 32-bit integers, hex, ASCII,
 * float and double. Connection parameters from setting.ini create the PLC object, while window and
 * view options come from history.ini at construction and are saved on closing. Editing the device
 * or the count rebuilds the grid through CheckDeviceInputData or CheckSizeInputData and
 * InitDeviceName. A timer calls UpdateDevice, which reads one word block, or UpdateTimerCounter
 * for timer and counter devices. Clicks and keys on cells write values back through InverseBit and
 * InputWord while a connection is open and writing is allowed.
 */
using System.Globalization;
using System.Reflection;
using System.Text;

namespace DeviceMonitor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The PLC connection settings are kept in this file beside the executable, under the
        /// section named by SETTING_SECTION; the constructor reads them and SetupCommunication
        /// rewrites them.
        /// </summary>
        private const string SETTING_FILE = "setting.ini";
        private const string SETTING_SECTION = "PLCCommunication";

        /// <summary>
        /// Window geometry, view options, the write-disable flag and the monitor interval are
        /// stored in this file under the Form, View and Option sections.
        /// </summary>
        private const string HISTORY_FILE = "history.ini";
        private const string HIS_SEC_FORM = "Form";
        private const string HIS_KEY_FRM_W = "Width";
        private const string HIS_KEY_FRM_H = "Height";
        private const string HIS_KEY_FRM_L = "Left";
        private const string HIS_KEY_FRM_T = "Top";
        private const string HIS_KEY_FRM_MIN = "IsMinimized";
        private const string HIS_KEY_FRM_MAX = "IsMaximized";
        private const string HIS_SEC_VIEW = "View";
        private const string HIS_KEY_TOPMOST = "IsTopMost";
        private const string HIS_KEY_STATUS_BAR = "IsStatusBar";
        private const string HIS_KEY_STS_COMM = "IsCommStatus";
        private const string HIS_KEY_STS_ERROR = "IsError";
        private const string HIS_KEY_STS_INTERVAL = "IsInterval";
        private const string HIS_KEY_STS_TIME = "IsTime";
        private const string HIS_KEY_STS_SETTING = "IsSetting";
        private const string HIS_KEY_OPACITY = "Opacity";
        private const string HIS_KEY_NO_HINT = "IsNoHint";
        private const string HIS_SEC_OPTION = "Option";
        private const string HIS_KEY_DISABLED = "IsWRDisable";
        private const string HIS_KEY_INTERVAL = "Interval";

        /// <summary>
        /// Bounds in milliseconds for the polling interval, from 100 ms up to one minute (60000
        /// ms); ReadHistory clamps stored values into this range and the interval dialog uses it as
        /// its limits.
        /// </summary>
        private const int MIN_INTERVAL = 100;
        private const int MAX_INTERVAL = 1000 * 60;
        /// <summary>
        /// Opacity is stored in history as a whole percentage from 15 to 100 and applied to the
        /// form as a fraction from 0.15 to 1.0, so the two pairs must describe the same range.
        /// </summary>
        private const int MIN_OPACITY_I = 15;
        private const int MAX_OPACITY_I = 100;
        private const double MIN_OPACITY = 0.15;
        private const double MAX_OPACITY = 1.0;

        /// <summary>
        /// Maximum number of entries kept in the device text box's auto-complete list; adding a
        /// seventeenth drops the oldest.
        /// </summary>
        private const int MAX_HISTORY = 16;

        /// <summary>
        /// Grid column indices, which must follow the order the designer adds the columns in:
        /// device name at 0, bits F down to 0 at 1 to 16, then INT16 at 17 through DOUBLE at 25.
        /// </summary>
        private const int COL_DEVICE = 0;
        private const int COL_BIT_F = COL_DEVICE + 1;
        /// <summary>
        /// Bit n of a word is shown in column COL_BIT_0 - n, so bit 0 is column 16 and bit 15 is
        /// column 1.
        /// </summary>
        private const int COL_BIT_0 = COL_BIT_F + 15;
        private const int COL_INT16 = COL_BIT_0 + 1;
        private const int COL_UINT16 = COL_INT16 + 1;
        private const int COL_HEX16 = COL_UINT16 + 1;
        private const int COL_INT32 = COL_HEX16 + 1;
        private const int COL_UINT32 = COL_INT32 + 1;
        private const int COL_HEX32 = COL_UINT32 + 1;
        private const int COL_ASCII = COL_HEX32 + 1;
        private const int COL_FLOAT = COL_ASCII + 1;
        private const int COL_DOUBLE = COL_FLOAT + 1;
        /// <summary>
        /// Total column count, 26.
        /// </summary>
        private const int MAX_COLS = COL_DOUBLE + 1;

        /// <summary>
        /// Cell text for set and cleared bits; InverseBit compares the displayed text with these to
        /// choose between reset and set, so the two must stay distinct.
        /// </summary>
        private const string VAL_BIT_ON = "●";
        private const string VAL_BIT_OFF = "○";

        // === モニタデータ(設定)
        private string _Device;

        /// <summary>
        /// Number of words shown and read; the grid has one row per word.
        /// </summary>
        private int _Size;

        /// <summary>
        /// Polling interval in milliseconds, mirrored into tmrComm.Interval and the status bar
        /// label.
        /// </summary>
        private int _Interval;

        // === PLC通信
        private PLCLib.PLCComm _PLC;

        /// <summary>
        /// Device kinds offered by this form, filtered from the PLC object's list by CheckDevInfo.
        /// </summary>
        private List<PLCLib.PLCComm.DeviceInformation> _DevInfo;

        /// <summary>
        /// Index into _DevInfo of the kind that _Device belongs to, or -1 when GetDeviceInfoIndex
        /// finds no match.
        /// </summary>
        private int _InfoIdx;

        /// <summary>
        /// When true, bit toggling and value entry are refused; kept equal to the check state of
        /// mnuEdit3.
        /// </summary>
        private bool _fWRDisable;

        // === フォームの状態
        private int _LastFormW;

        /// <summary>
        /// Together with _LastFormW, these hold the last size and position seen while the window
        /// was in the normal state; they, not the current bounds, are written to history, so
        /// closing while maximized or minimized still saves the restore geometry.
        /// </summary>
        private int _LastFormH;

        private int _LastFormX;

        private int _LastFormY;

        // === アプリケーションメモリ
        private bool _f1stAct;

        /// <summary>
        /// Word device holding the current values of the timer or counter being monitored, set by
        /// UpdateTimerCounter and used by InputWord; it is empty from a device change until the
        /// next read.
        /// </summary>
        private string _DevTCWord = "";

        /// <summary>
        /// Set while a timer-driven update runs, so a tick that arrives before it finishes is
        /// skipped.
        /// </summary>
        private bool _fTimerComm;

        public MainForm()
        {
            // The designer controls must exist before any of the steps below touches them.
            InitializeComponent();

            _Device = "";
            // The default count is 100 words, matching the text shown in the size box.
            _Size = 100;
            txtSize.Text = _Size.ToString();

            // History is applied first, so window bounds, view options and the timer interval are
            // in place before the connection settings are read.
            ReadHistory();

            // 設定の読み込み
            string ifn = Path.Combine(Application.StartupPath, SETTING_FILE);
            // The PLC object is created from the saved parameters; every later call on _PLC,
            // including CheckDevInfo below, depends on it.
            PLCLib.CommParameter param = new();
            param.ReadFromFile(ifn, SETTING_SECTION);
            stsSetting.Text = param.GetSummary();
            _PLC = param.CreatePLCObject();

            _DevInfo = new List<PLCLib.PLCComm.DeviceInformation>();
            CheckDevInfo();

            // Starts on the PLC's default word device. _InfoIdx is set before CheckDeviceInputData
            // because that method reads _DevInfo[_InfoIdx] as the kind of the previous device when
            // it decides whether to switch columns.
            _Device = _PLC.GetDefaultWordDevice();
            txtDevice.Text = _Device;
            _InfoIdx = GetDeviceInfoIndex(_Device);
            CheckDeviceInputData();

            // Checking these raises ChkType0_CheckedChanged, which for a device that is not a
            // timer or counter makes the 16 bit columns and the INT16 column visible, so a new
            // window shows bits and signed words.
            chkType0.Checked = true;
            chkType1.Checked = true;
            // Lets the first Activated event clear the focus.
            _f1stAct = false;
        }

        /// <summary>
        /// 履歴の再現
        /// </summary>
        private void ReadHistory()
        {
            // 設定の読み込み
            string ifn = Path.Combine(Application.StartupPath, HISTORY_FILE);
            // Keys that are missing fall back to the default value passed to GetValueInt.
            PLCLib.IniFileAccess ifa = new(ifn);
            ifa.ReadFile();

            int itemp;
            bool bitem;

            // アプリケーションウィンドウ
            itemp = ifa.GetValueInt(HIS_SEC_FORM, HIS_KEY_FRM_W, 600);
            // Negative size or position values are replaced by the defaults, 600x400 at 200,200.
            // Each applied value is also copied into the matching _LastForm field, so a window
            // that is never moved writes the same numbers back.
            if (itemp < 0)
            {
                itemp = 600;
            }
            Width = itemp;
            _LastFormW = itemp;
            itemp = ifa.GetValueInt(HIS_SEC_FORM, HIS_KEY_FRM_H, 400);
            if (itemp < 0)
            {
                itemp = 400;
            }
            Height = itemp;
            _LastFormH = itemp;
            itemp = ifa.GetValueInt(HIS_SEC_FORM, HIS_KEY_FRM_L, 200);
            if (itemp < 0)
            {
                itemp = 200;
            }
            Left = itemp;
            _LastFormX = itemp;
            itemp = ifa.GetValueInt(HIS_SEC_FORM, HIS_KEY_FRM_T, 200);
            if (itemp < 0)
            {
                itemp = 200;
            }
            Top = itemp;
            _LastFormY = itemp;
            // Minimized is applied first, so if both flags are nonzero the maximized state wins.
            itemp = ifa.GetValueInt(HIS_SEC_FORM, HIS_KEY_FRM_MIN, 0);
            if (itemp != 0)
            {
                this.WindowState = FormWindowState.Minimized;
            }
            itemp = ifa.GetValueInt(HIS_SEC_FORM, HIS_KEY_FRM_MAX, 0);
            if (itemp != 0)
            {
                this.WindowState = FormWindowState.Maximized;
            }

            // 表示オプション
            itemp = ifa.GetValueInt(HIS_SEC_VIEW, HIS_KEY_TOPMOST, 0);
            // Each view flag counts as true when nonzero and is applied to both the control and
            // its menu check mark, which keeps the two in step for the toggle handlers.
            bitem = itemp != 0;
            TopMost = bitem;
            mnuView0.Checked = bitem;
            itemp = ifa.GetValueInt(HIS_SEC_VIEW, HIS_KEY_STATUS_BAR, 1);
            bitem = itemp != 0;
            stsApp.Visible = bitem;
            mnuView1.Checked = bitem;
            itemp = ifa.GetValueInt(HIS_SEC_VIEW, HIS_KEY_STS_COMM, 1);
            bitem = itemp != 0;
            stsConnection.Visible = bitem;
            mnuView2_0.Checked = bitem;
            itemp = ifa.GetValueInt(HIS_SEC_VIEW, HIS_KEY_STS_ERROR, 1);
            bitem = itemp != 0;
            stsError.Visible = bitem;
            mnuView2_1.Checked = bitem;
            itemp = ifa.GetValueInt(HIS_SEC_VIEW, HIS_KEY_STS_INTERVAL, 1);
            bitem = itemp != 0;
            stsInterval.Visible = bitem;
            mnuView2_2.Checked = bitem;
            itemp = ifa.GetValueInt(HIS_SEC_VIEW, HIS_KEY_STS_TIME, 1);
            bitem = itemp != 0;
            stsTime.Visible = bitem;
            mnuView2_3.Checked = bitem;
            itemp = ifa.GetValueInt(HIS_SEC_VIEW, HIS_KEY_STS_SETTING, 1);
            bitem = itemp != 0;
            stsSetting.Visible = bitem;
            mnuView2_4.Checked = bitem;

            // The opacity percentage is clamped to 15..100; for example, a stored 5 becomes 15 and
            // gives an opacity of 0.15.
            itemp = ifa.GetValueInt(HIS_SEC_VIEW, HIS_KEY_OPACITY, 100);
            if (itemp < MIN_OPACITY_I)
            {
                itemp = MIN_OPACITY_I;
            }
            if (itemp > MAX_OPACITY_I)
            {
                itemp = MAX_OPACITY_I;
            }
            Opacity = itemp / 100.0;

            itemp = ifa.GetValueInt(HIS_SEC_VIEW, HIS_KEY_NO_HINT, 0);
            bitem = itemp != 0;
            tipApp.Active = !bitem;
            mnuView7.Checked = bitem;

            // 動作オプション
            itemp = ifa.GetValueInt(HIS_SEC_OPTION, HIS_KEY_DISABLED, 0);
            // The write-disable option is restored to both mnuEdit3 and _fWRDisable, and the write
            // paths check the latter.
            bitem = itemp != 0;
            mnuEdit3.Checked = bitem;
            _fWRDisable = bitem;

            // The interval is clamped to 100..60000 ms, so a stored 50 becomes 100. The timer is
            // only configured here; it is not started.
            itemp = ifa.GetValueInt(HIS_SEC_OPTION, HIS_KEY_INTERVAL, 500);
            if (itemp < MIN_INTERVAL)
            {
                itemp = MIN_INTERVAL;
            }
            if (itemp > MAX_INTERVAL)
            {
                itemp = MAX_INTERVAL;
            }
            _Interval = itemp;
            stsInterval.Text = _Interval.ToString() + "ms";

            // 通信に反映
            tmrComm.Interval = _Interval;
        }

        /// <summary>
        /// 設定情報の保存
        /// </summary>
        private void WriteHistory()
        {
            // 設定の読み込み
            string ifn = Path.Combine(Application.StartupPath, HISTORY_FILE);
            // The existing file is read first, and the values below are set onto that content
            // before WriteFile saves it.
            PLCLib.IniFileAccess ifa = new(ifn);
            ifa.ReadFile();

            int itemp;

            // アプリケーションウィンドウ
            ifa.SetValue(HIS_SEC_FORM, HIS_KEY_FRM_W, _LastFormW);
            // Geometry comes from the _LastForm fields, which are recorded only while the window
            // is in the normal state.
            ifa.SetValue(HIS_SEC_FORM, HIS_KEY_FRM_H, _LastFormH);
            ifa.SetValue(HIS_SEC_FORM, HIS_KEY_FRM_L, _LastFormX);
            ifa.SetValue(HIS_SEC_FORM, HIS_KEY_FRM_T, _LastFormY);
            // The window state is saved as two 0/1 flags, which ReadHistory reads back in the same
            // order.
            itemp = this.WindowState == FormWindowState.Minimized ? 1 : 0;
            ifa.SetValue(HIS_SEC_FORM, HIS_KEY_FRM_MIN, itemp);
            itemp = this.WindowState == FormWindowState.Maximized ? 1 : 0;
            ifa.SetValue(HIS_SEC_FORM, HIS_KEY_FRM_MAX, itemp);

            itemp = TopMost ? 1 : 0;
            ifa.SetValue(HIS_SEC_VIEW, HIS_KEY_TOPMOST, itemp);
            itemp = mnuView1.Checked ? 1 : 0;
            ifa.SetValue(HIS_SEC_VIEW, HIS_KEY_STATUS_BAR, itemp);
            itemp = mnuView2_0.Checked ? 1 : 0;
            ifa.SetValue(HIS_SEC_VIEW, HIS_KEY_STS_COMM, itemp);
            itemp = mnuView2_1.Checked ? 1 : 0;
            ifa.SetValue(HIS_SEC_VIEW, HIS_KEY_STS_ERROR, itemp);
            itemp = mnuView2_2.Checked ? 1 : 0;
            ifa.SetValue(HIS_SEC_VIEW, HIS_KEY_STS_INTERVAL, itemp);
            itemp = mnuView2_3.Checked ? 1 : 0;
            ifa.SetValue(HIS_SEC_VIEW, HIS_KEY_STS_TIME, itemp);
            itemp = mnuView2_4.Checked ? 1 : 0;
            ifa.SetValue(HIS_SEC_VIEW, HIS_KEY_STS_SETTING, itemp);

            // Opacity is converted back to a whole percentage by truncation and clamped to the
            // same 15..100 range that ReadHistory accepts.
            itemp = (int)(Opacity * 100.0);
            if (itemp < MIN_OPACITY_I)
            {
                itemp = MIN_OPACITY_I;
            }
            if (itemp > MAX_OPACITY_I)
            {
                itemp = MAX_OPACITY_I;
            }
            ifa.SetValue(HIS_SEC_VIEW, HIS_KEY_OPACITY, itemp);

            itemp = mnuView7.Checked ? 1 : 0;
            ifa.SetValue(HIS_SEC_VIEW, HIS_KEY_NO_HINT, itemp);

            // 動作オプション
            itemp = mnuEdit3.Checked ? 1 : 0;
            // Only the menu check state is stored; the Edit menu handler keeps it equal to
            // _fWRDisable.
            ifa.SetValue(HIS_SEC_OPTION, HIS_KEY_DISABLED, itemp);

            ifa.SetValue(HIS_SEC_OPTION, HIS_KEY_INTERVAL, _Interval);

            // Nothing reaches the disk until this call.
            ifa.WriteFile();
        }

        /// <summary>
        /// デバイス情報の抽出
        /// </summary>
        private void CheckDevInfo()
        {
            // Builds _DevInfo from the PLC's device list, then sets the device text box tooltip to
            // one "Name: Description" line for each entry that was kept.
            PLCLib.PLCComm.DeviceInformation[] info = _PLC.GetAvailableDeviceInfo();
            this._DevInfo.Clear();
            for (int ni = 0; ni < info.Length; ni++)
            {
                // Only entries whose ComName has fewer than three characters or contains an
                // underscore are considered.
                if (info[ni].ComName.Length < 3 || info[ni].ComName.Contains('_'))
                {
                    // Of those, entries named DX, DY or AT, double-word entries, and entries whose
                    // description contains ロング or 積算 are left out.
                    if (info[ni].Name != "DX" && info[ni].Name != "DY" && info[ni].Name != "AT"
                        && info[ni].fDWord == false
                        && !info[ni].Description.Contains("ロング")
                        && !info[ni].Description.Contains("積算"))
                    {
                        // For bit devices that are not timers or counters on Mitsubishi or Keyence
                        // PLCs, fReserve1 is set; InitDeviceName uses this flag to give each bit
                        // cell a tooltip holding that bit's device name.
                        if (info[ni].fBit && info[ni].fTC == false)
                        {
                            if (_PLC.VenderName == PLCLib.PLCComm.VenderNames.Mitsubishi
                                || _PLC.VenderName == PLCLib.PLCComm.VenderNames.Keyence)
                            {
                                info[ni].fReserve1 = true;
                            }
                        }
                        this._DevInfo.Add(info[ni]);
                    }
                }
            }

            // Lines are joined with CRLF, with no separator before the first line.
            StringBuilder tipdev = new StringBuilder();
            for (int ni = 0; ni < _DevInfo.Count; ni++)
            {
                if (ni > 0)
                {
                    tipdev.Append("\r\n");
                }
                tipdev.Append(_DevInfo[ni].Name + ": " + _DevInfo[ni].Description);
            }
            // When _DevInfo is empty, the tooltip is set to an empty string.
            tipApp.SetToolTip(txtDevice, tipdev.ToString());
        }

        /// <summary>
        /// 軸のデフォルト値を埋める
        /// </summary>
        private void InitDeviceName()
        {
            // Rebuilds the grid as _Size empty rows labelled with consecutive device names; values
            // appear only after the next read.
            dgvData.Rows.Clear();
            dgvData.Rows.Add(_Size);

            for (int ni = 0; ni < _Size; ni++)
            {
                string devname;
                // With no known kind the rows get blank names. Timer and counter kinds are
                // numbered through RemakeDevice and all other kinds through RemakeDeviceWord, each
                // using the row index as the offset.
                if (_InfoIdx < 0)
                {
                    devname = "";
                }
                else if (_DevInfo[_InfoIdx].fTC)
                {
                    devname = _PLC.RemakeDevice(_Device, ni);
                }
                else
                {
                    devname = _PLC.RemakeDeviceWord(_Device, ni);
                }
                dgvData[COL_DEVICE, ni].Value = devname;
                dgvData[COL_DEVICE, ni].ToolTipText = "";
                // Every column except the name is blanked. This is also why InverseBit and
                // InputWord decline a cell until data has been read.
                for (int nx = 1; nx < dgvData.Columns.Count; nx++)
                {
                    dgvData[nx, ni].Value = "";
                }
                // Per-bit tooltips run from bit 0 in column 16 to bit 15 in column 1, each holding
                // the row's device name offset by the bit number.
                if (_InfoIdx >= 0 && _DevInfo[_InfoIdx].fReserve1)
                {
                    for (int nx = 0; nx < 16; nx++)
                    {
                        dgvData[COL_BIT_0 - nx, ni].ToolTipText = _PLC.RemakeDevice(devname, nx);
                    }
                }
                else
                {
                    for (int nx = 0; nx < 16; nx++)
                    {
                        dgvData[COL_BIT_0 - nx, ni].ToolTipText = "";
                    }
                }
                // Repeats the blanking for the value columns and also clears their tooltips.
                for (int nx = COL_INT16; nx < MAX_COLS; nx++)
                {
                    dgvData[nx, ni].Value = "";
                    dgvData[nx, ni].ToolTipText = "";
                }
            }
        }

        /// <summary>
        /// デバイスの種類を特定
        /// </summary>
        /// <param name="dev"></param>
        /// <returns></returns>
        private int GetDeviceInfoIndex(string dev)
        {
            // Returns the first _DevInfo entry whose ComName is a proper prefix of dev and whose
            // remainder parses as an int, in hexadecimal when fHex is set and in decimal
            // otherwise; returns -1 when nothing matches. Because the first match wins, list order
            // decides between overlapping prefixes. With a hypothetical decimal entry "D", "D100"
            // matches with remainder 100, while "DA" fails the parse and the search moves on.
            for (int ni = 0; ni < _DevInfo.Count; ni++)
            {
                // The length test stops a bare prefix with no number after it from matching.
                if (dev.Length > _DevInfo[ni].ComName.Length && dev.StartsWith(_DevInfo[ni].ComName))
                {
                    int idx;
                    if (_DevInfo[ni].fHex)
                    {
                        if (int.TryParse(dev.Substring(_DevInfo[ni].ComName.Length,
                            dev.Length - _DevInfo[ni].ComName.Length), NumberStyles.HexNumber,
                            null, out idx))
                        {
                            return ni;
                        }
                    }
                    else
                    {
                        if (int.TryParse(dev.Substring(_DevInfo[ni].ComName.Length,
                            dev.Length - _DevInfo[ni].ComName.Length), out idx))
                        {
                            return ni;
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 点数入力の確定
        /// </summary>
        private void CheckSizeInputData()
        {
            // Only a value inside the text box's IMinimum..IMaximum range is taken; otherwise the
            // text and its yellow marking stay and _Size is unchanged.
            if (int.TryParse(txtSize.Text, out int ni)
                && txtSize.IMinimum <= ni && ni <= txtSize.IMaximum)
            {
                txtSize.BackColor = SystemColors.Window;
                // Rewrites the text in canonical form; for example, "007" becomes "7".
                txtSize.Text = ni.ToString();
                // The grid is rebuilt only when the count actually changes, because rebuilding
                // blanks every value.
                if (ni != _Size)
                {
                    // 読取りサイズの変更
                    _Size = ni;
                    InitDeviceName();
                }
            }
        }

        /// <summary>
        /// 軸入力の確定
        /// </summary>
        private void CheckDeviceInputData(bool fViewForce = false)
        {
            // Normalizes the typed text through RemakeDevice with offset 0 before validating it.
            string temp = _PLC.RemakeDevice(txtDevice.Text, 0);
            bool fcorrect;
            bool ftc = false;
            // The input is valid only when the PLC accepts the name, a _DevInfo kind matches it,
            // and the typed text contains no '.', so word-bit forms such as "x.3" are refused
            // here.
            fcorrect = _PLC.IsDevice(temp);
            int infoidx = GetDeviceInfoIndex(temp);
            if (infoidx < 0)
            {
                fcorrect = false;
            }
            if (txtDevice.Text.Contains('.'))
            {
                fcorrect = false;
            }
            if (fcorrect)
            {
                ftc = _DevInfo[infoidx].fTC;
                // Devices that are not timers or counters are passed through AdjustWordDevice; an
                // empty result counts as invalid below.
                if (ftc == false)
                {
                    temp = _PLC.AdjustWordDevice(temp);
                }
            }
            if (fcorrect && !string.IsNullOrEmpty(temp))
            {
                txtDevice.BackColor = SystemColors.Window;
            }
            else
            {
                // Invalid input is marked yellow and nothing else changes, so _Device, _InfoIdx
                // and the grid keep the last valid device.
                txtDevice.BackColor = Color.Yellow;
                return;
            }

            // _InfoIdx still refers to the previous device at this point. Columns are switched
            // only when the kind changes between word and timer/counter, or when fViewForce is
            // set. Switching to a word device restores the columns chosen by the type buttons.
            if ((fViewForce || _DevInfo[_InfoIdx].fTC) && ftc == false)
            {
                for (int ni = COL_BIT_F; ni <= COL_BIT_0; ni++)
                {
                    dgvData.Columns[ni].Visible = chkType0.Checked;
                }
                dgvData.Columns[COL_INT16].Visible = chkType1.Checked;
                dgvData.Columns[COL_UINT16].Visible = chkType2.Checked;
                dgvData.Columns[COL_HEX16].Visible = chkType3.Checked;
                dgvData.Columns[COL_INT32].Visible = chkType4.Checked;
                dgvData.Columns[COL_UINT32].Visible = chkType5.Checked;
                dgvData.Columns[COL_HEX32].Visible = chkType6.Checked;
                dgvData.Columns[COL_ASCII].Visible = chkType7.Checked;
                dgvData.Columns[COL_FLOAT].Visible = chkType8.Checked;
                dgvData.Columns[COL_DOUBLE].Visible = chkType9.Checked;
            }
            else if ((fViewForce || _DevInfo[_InfoIdx].fTC == false) && ftc)
            {
                // Switching to a timer or counter shows only the contact in the bit 0 column and
                // the current value in the UINT16 column, which are the cells UpdateTimerCounter
                // fills.
                for (int ni = COL_BIT_F; ni < COL_BIT_0; ni++)
                {
                    dgvData.Columns[ni].Visible = false;
                }
                dgvData.Columns[COL_BIT_0].Visible = true;
                dgvData.Columns[COL_INT16].Visible = false;
                dgvData.Columns[COL_UINT16].Visible = true;
                dgvData.Columns[COL_HEX16].Visible = false;
                dgvData.Columns[COL_INT32].Visible = false;
                dgvData.Columns[COL_UINT32].Visible = false;
                dgvData.Columns[COL_HEX32].Visible = false;
                dgvData.Columns[COL_ASCII].Visible = false;
                dgvData.Columns[COL_FLOAT].Visible = false;
                dgvData.Columns[COL_DOUBLE].Visible = false;
            }
            // Commits the new device. The word device used for timer/counter writes is forgotten
            // until the next read, and the grid is rebuilt for the new start device.
            _Device = temp;
            _DevTCWord = "";
            _InfoIdx = infoidx;
            txtDevice.Text = temp;
            InitDeviceName();

            // 入力履歴を保存
            bool fHistory = false;
            // The auto-complete history holds unique names, at most MAX_HISTORY of them. A new
            // name is appended, and when the count reaches 17 the oldest entry at index 0 is
            // dropped.
            for (int ni = 0; ni < txtDevice.AutoCompleteCustomSource.Count; ni++)
            {
                if (txtDevice.AutoCompleteCustomSource[ni] == temp)
                {
                    // すでに履歴にあり
                    fHistory = true;
                    break;
                }
            }
            if (!fHistory)
            {
                txtDevice.AutoCompleteCustomSource.Add(temp);
                if (txtDevice.AutoCompleteCustomSource.Count > MAX_HISTORY)
                {
                    txtDevice.AutoCompleteCustomSource.RemoveAt(0);
                }
            }

            // 通信中はただちに取得する
            if (_PLC.IsOpened() && tmrComm.Enabled)
            {
                // While polling, the timer is paused around an immediate read, so the new rows
                // fill at once and no tick runs in between.
                tmrComm.Enabled = false;
                UpdateDevice();
                tmrComm.Enabled = true;
            }
        }

        /// <summary>
        /// PLC通信方式とパラメータの再設定
        /// </summary>
        private void SetupCommunication()
        {
            // The vendor and protocol are remembered so that, afterwards, the code can tell
            // whether device naming may have changed.
            var prevVender = _PLC.VenderName;
            var prevProtocol = _PLC.ProtocolName;
            PLCLib.CommParameter param = new();
            // The dialog starts from the current object's parameters; on Cancel nothing changes.
            param.GetFromObject(_PLC);
            PLCLib.SetupComm setupCommDlg = new PLCLib.SetupComm(param);
            if (setupCommDlg.ShowDialog(this) == DialogResult.OK)
            {
                param = setupCommDlg.GetParameter();
                // On OK, a new PLC object replaces _PLC, the summary label is updated, the
                // settings file is rewritten and the device kinds are rebuilt. Both callers invoke
                // this only while no connection is open.
                _PLC = param.CreatePLCObject();
                stsSetting.Text = param.GetSummary();
                string ifn = Path.Combine(Application.StartupPath, SETTING_FILE);
                param.WriteToFile(ifn, SETTING_SECTION);
                this._DevInfo = new List<PLCLib.PLCComm.DeviceInformation>();
                CheckDevInfo();

                // If the vendor or protocol differs, the old device names may not apply. The
                // history is cleared and the default word device is loaded with fViewForce, so the
                // columns are reset whatever the previous kind was. Otherwise the current device
                // is kept.
                if (prevVender != _PLC.VenderName || prevProtocol != _PLC.ProtocolName)
                {
                    txtDevice.AutoCompleteCustomSource.Clear();
                    _Device = _PLC.GetDefaultWordDevice();
                    txtDevice.Text = _Device;
                    txtDevice.SelectionStart = _Device.Length;
                    _InfoIdx = GetDeviceInfoIndex(_Device);
                    CheckDeviceInputData(true);
                }
            }
        }

        /// <summary>
        /// 通信の開始
        /// </summary>
        private void StartCommunication()
        {
            // Does nothing when the connection is already open.
            if (_PLC.IsOpened())
            {
                return;
            }
            // Open returns 0 on success; on any other result the status label stays as it is.
            int ret = _PLC.Open();
            if (ret == 0)
            {
                // 通信開始
                stsConnection.Text = "通信中";
                stsConnection.BackColor = Color.Lime;
                // Reads once before starting the timer, so values appear without waiting one
                // interval.
                UpdateDevice();
                _fTimerComm = false;
                tmrComm.Start();
            }
        }

        /// <summary>
        /// 通信の停止
        /// </summary>
        private void StopCommunication()
        {
            // Returns only when the connection is closed and the timer is stopped, so a
            // half-stopped state is still cleaned up.
            if (!_PLC.IsOpened() && !tmrComm.Enabled)
            {
                return;
            }

            // The timer is stopped before closing, so no tick starts a read on a closing
            // connection.
            tmrComm.Stop();
            _PLC.Close();

            // 動作に合わせた形で表示
            stsConnection.Text = "通信停止";
            stsConnection.BackColor = SystemColors.Control;
            stsTime.Text = "---";
            _fTimerComm = false;
        }

        /// <summary>
        /// 値の更新
        /// </summary>
        private void UpdateDevice()
        {
            // If the connection is found closed, polling stops and the status display is reset.
            if (_PLC.IsOpened() == false)
            {
                StopCommunication();
                return;
            }

            // Nothing is read for an unrecognised device name or a size below 1.
            if (!_PLC.IsDevice(_Device) || _Size < 1)
            {
                return;
            }

            // Timer and counter devices need two reads and are handled separately.
            if (_DevInfo[_InfoIdx].fTC)
            {
                this.UpdateTimerCounter();
                return;
            }

            short[] vdata = new short[_Size];
            // Reads _Size consecutive words starting at _Device; the processing time is shown even
            // when the read fails.
            int ret = _PLC.ReadDeviceBlock(_Device, _Size, ref vdata);
            stsTime.Text = _PLC.GetLastProcessingTime().ToString() + "ms";
            // On error the code is shown and the grid keeps its previous values. A successful read
            // does not clear an earlier error code; double-clicking the label does that.
            if (ret != 0)
            {
                SetErrorCode(ret);
                return;
            }

            // Row ni shows word ni. The HEX16 cell formats the short with eight hex digits and
            // keeps the last four, so -1 gives "0000FFFF" and then "FFFF". The ASCII cell takes
            // the characters of this word in the byte order chosen by the H→L button.
            for (int ni = 0; ni < vdata.Length; ni++)
            {
                // ビット表示
                int num = 1;
                // Tests bits 0 to 15 with a mask that doubles from 1 to 0x8000 and writes bit nx
                // into column COL_BIT_0 - nx. For a word of 5 (binary 101), columns 16 and 14 show
                // ON.
                for (int nx = 0; nx < 16; nx++)
                {
                    if ((vdata[ni] & num) != 0)
                    {
                        dgvData[COL_BIT_0 - nx, ni].Value = VAL_BIT_ON;
                    }
                    else
                    {
                        dgvData[COL_BIT_0 - nx, ni].Value = VAL_BIT_OFF;
                    }
                    num <<= 1;
                }

                // 16ビット整数・符号付き
                dgvData[COL_INT16, ni].Value = vdata[ni].ToString();

                // 16ビット整数・符号無し
                dgvData[COL_UINT16, ni].Value = PLCLib.DataConvert.S2U(vdata[ni]).ToString();

                // 16進数 (1ワード)
                dgvData[COL_HEX16, ni].Value = vdata[ni].ToString("X8").Substring(4);

                // ASCII文字
                dgvData[COL_ASCII, ni].Value = PLCLib.DataConvert.Word2Ascii(
                    vdata, rdoHL.Checked, ni, 2);

                // 32ビット整数・符号付き、符号無し、16進数、単精度浮動小数
                if (ni < vdata.Length - 1)
                {
                    // A row that has a following word combines words ni and ni+1 into one 32-bit
                    // value, shown signed, unsigned, as eight hex digits and reinterpreted as a
                    // float. The last row has no partner and shows "----"; with 100 words, that is
                    // row 99.
                    int val0 = PLCLib.DataConvert.Word2DoubleWord(
                        vdata[ni], vdata[ni + 1]);

                    // 32ビット整数・符号付き
                    dgvData[COL_INT32, ni].Value = val0.ToString();

                    // 32ビット整数・符号無し
                    uint uval0 = PLCLib.DataConvert.S2U(val0);
                    dgvData[COL_UINT32, ni].Value = uval0.ToString();

                    // 16進数 (2ワード)
                    dgvData[COL_HEX32, ni].Value = uval0.ToString("X8");

                    // 単精度浮動小数点
                    float fval = PLCLib.DataConvert.DoubleWord2Single(val0);
                    // The format buttons choose fixed-point ("F"), exponential ("E") or the
                    // default float text; the same choice applies to DOUBLE below.
                    if (rdoDecimal.Checked)
                    {
                        dgvData[COL_FLOAT, ni].Value = fval.ToString("F");
                    }
                    else if (rdoExp.Checked)
                    {
                        dgvData[COL_FLOAT, ni].Value = fval.ToString("E");
                    }
                    else
                    {
                        dgvData[COL_FLOAT, ni].Value = fval.ToString();
                    }
                }
                else
                {
                    // 32ビット整数・符号付き
                    dgvData[COL_INT32, ni].Value = "----";

                    // 32ビット整数・符号無し
                    dgvData[COL_UINT32, ni].Value = "----";

                    // 16進数 (2ワード)
                    dgvData[COL_HEX32, ni].Value = "----";

                    // 単精度浮動小数点
                    dgvData[COL_FLOAT, ni].Value = "----";
                }

                // 倍精度浮動小数点
                if (ni < vdata.Length - 3)
                {
                    // A double takes four words, ni to ni+3, so the last three rows show "----";
                    // with 100 words, these are rows 97 to 99.
                    double dval = PLCLib.DataConvert.Word2Double(
                        vdata[ni], vdata[ni + 1], vdata[ni + 2], vdata[ni + 3]);
                    if (rdoDecimal.Checked)
                    {
                        dgvData[COL_DOUBLE, ni].Value = dval.ToString("F");
                    }
                    else if (rdoExp.Checked)
                    {
                        dgvData[COL_DOUBLE, ni].Value = dval.ToString("E");
                    }
                    else
                    {
                        dgvData[COL_DOUBLE, ni].Value = dval.ToString();
                    }
                }
                else
                {
                    dgvData[COL_DOUBLE, ni].Value = "----";
                }
            }
        }

        /// <summary>
        /// タイマ・カウンタの値の更新
        /// </summary>
        private void UpdateTimerCounter()
        {
            // Derives from _Device the contact device (tpdev) and the current-value word device
            // (wdev) with the same number, by swapping the prefix according to the vendor. Unknown
            // vendors and prefixes return without reading.
            string tpdev;   // タイマの現在値(無しの場合はデバイス名)
            string wdev;    // ワードアクセスデバイス名
            // When fbit is set, each contact is read as one word; otherwise contacts arrive packed
            // 16 to a word.
            bool fbit = false;

            switch (_PLC.VenderName)
            {
                default:
                    return;
                // Mitsubishi: TS or TC map to TN for the word and TN maps to TS for the contact,
                // and CS/CC/CN work the same way for counters. For example, "TN10" reads contacts
                // from "TS10" and values from "TN10".
                case PLCLib.PLCComm.VenderNames.Mitsubishi:
                    if (_Device.StartsWith("TS"))
                    {
                        tpdev = _Device;
                        wdev = "TN" + _Device.Substring(2, _Device.Length - 2);
                    }
                    else if (_Device.StartsWith("TC"))
                    {
                        tpdev = _Device;
                        wdev = "TN" + _Device.Substring(2, _Device.Length - 2);
                    }
                    else if (_Device.StartsWith("TN"))
                    {
                        tpdev = "TS" + _Device.Substring(2, _Device.Length - 2);
                        wdev = _Device;
                    }
                    else if (_Device.StartsWith("CS"))
                    {
                        tpdev = _Device;
                        wdev = "CN" + _Device.Substring(2, _Device.Length - 2);
                    }
                    else if (_Device.StartsWith("CC"))
                    {
                        tpdev = _Device;
                        wdev = "CN" + _Device.Substring(2, _Device.Length - 2);
                    }
                    else if (_Device.StartsWith("CN"))
                    {
                        tpdev = "CS" + _Device.Substring(2, _Device.Length - 2);
                        wdev = _Device;
                    }
                    else
                    {
                        return;
                    }
                    break;
                // OMRON: the two-letter TN and CN prefixes must be tested before the one-letter T
                // and C, because "TN5" also starts with "T". Contacts are read one per word.
                case PLCLib.PLCComm.VenderNames.OMRON:
                    if (_Device.StartsWith("TN"))
                    {
                        tpdev = "T" + _Device.Substring(2, _Device.Length - 2);
                        wdev = _Device;
                    }
                    else if (_Device.StartsWith("T"))
                    {
                        tpdev = _Device;
                        wdev = "TN" + _Device.Substring(1, _Device.Length - 1);
                    }
                    else if (_Device.StartsWith("CN"))
                    {
                        tpdev = "C" + _Device.Substring(2, _Device.Length - 2);
                        wdev = _Device;
                    }
                    else if (_Device.StartsWith("C"))
                    {
                        tpdev = _Device;
                        wdev = "CN" + _Device.Substring(1, _Device.Length - 1);
                    }
                    else
                    {
                        return;
                    }
                    fbit = true;
                    break;
                // Panasonic: TM and CM are not monitored. TC/TS and CC/CS are tried before bare T
                // and C, for the same reason as with OMRON. Contacts are one per word only with
                // the MEWTOCOL_COM protocol.
                case PLCLib.PLCComm.VenderNames.Panasonic:
                    if (_Device.StartsWith("TM"))
                    {
                        return;
                    }
                    else if (_Device.StartsWith("TC"))
                    {
                        tpdev = "T" + _Device.Substring(2, _Device.Length - 2);
                        wdev = _Device;
                    }
                    else if (_Device.StartsWith("TS"))
                    {
                        tpdev = "T" + _Device.Substring(2, _Device.Length - 2);
                        wdev = _Device;
                    }
                    else if (_Device.StartsWith("T"))
                    {
                        tpdev = _Device;
                        wdev = "TC" + _Device.Substring(1, _Device.Length - 1);
                    }
                    else if (_Device.StartsWith("CM"))
                    {
                        return;
                    }
                    else if (_Device.StartsWith("CC"))
                    {
                        tpdev = "C" + _Device.Substring(2, _Device.Length - 2);
                        wdev = _Device;
                    }
                    else if (_Device.StartsWith("CS"))
                    {
                        tpdev = "C" + _Device.Substring(2, _Device.Length - 2);
                        wdev = _Device;
                    }
                    else if (_Device.StartsWith("C"))
                    {
                        tpdev = _Device;
                        wdev = "CC" + _Device.Substring(1, _Device.Length - 1);
                    }
                    else
                    {
                        return;
                    }
                    if (_PLC.ProtocolName == PLCLib.PLCComm.ProtocolNames.MEWTOCOL_COM)
                    {
                        fbit = true;
                    }
                    break;
                // Keyence: TU pairs with TP, and CU pairs with CP.
                case PLCLib.PLCComm.VenderNames.Keyence:
                    if (_Device.StartsWith("TU"))
                    {
                        tpdev = _Device;
                        wdev = "TP" + _Device.Substring(2, _Device.Length - 2);
                    }
                    else if (_Device.StartsWith("TP"))
                    {
                        tpdev = "TU" + _Device.Substring(2, _Device.Length - 2);
                        wdev = _Device;
                    }
                    else if (_Device.StartsWith("CU"))
                    {
                        tpdev = _Device;
                        wdev = "CP" + _Device.Substring(2, _Device.Length - 2);
                    }
                    else if (_Device.StartsWith("CP"))
                    {
                        tpdev = "CU" + _Device.Substring(2, _Device.Length - 2);
                        wdev = _Device;
                    }
                    else
                    {
                        return;
                    }
                    break;
            }

            // Kept for InputWord, which writes current values through this device rather than
            // through the name shown in the grid.
            _DevTCWord = wdev;

            int ni;
            // Packed contacts need (_Size >> 4) + 1 words; for 100 rows that is 6 + 1 = 7 words,
            // or 112 bits. One extra word is read even when _Size is a multiple of 16.
            if (fbit)
            {
                ni = _Size;
            }
            else
            {
                ni = (_Size >> 4) + 1;
            }
            short[] bdata = new short[ni];
            short[] wdata = new short[_Size];
            int ret;

            // 接点の読取り
            ret = _PLC.ReadDeviceBlock(tpdev, ni, ref bdata);
            // The shown time is the sum of both reads. If the contact read fails, only its own
            // time is shown and the word read is skipped.
            long tm = _PLC.GetLastProcessingTime();
            if (ret != 0)
            {
                stsTime.Text = tm.ToString() + "ms";
                SetErrorCode(ret);
                return;
            }

            // ワードの読取り
            ret = _PLC.ReadDeviceBlock(wdev, _Size, ref wdata);
            tm += _PLC.GetLastProcessingTime();
            stsTime.Text = tm.ToString() + "ms";
            if (ret != 0)
            {
                SetErrorCode(ret);
                return;
            }

            // 接点状態の変換
            int bn = 0;
            int bx = 1;
            if (fbit)
            {
                // With one word per row, any nonzero word is shown as a set contact.
                for (ni = 0; ni < wdata.Length; ni++)
                {
                    if (bdata[ni] != 0)
                    {
                        dgvData[COL_BIT_0, ni].Value = VAL_BIT_ON;
                    }
                    else
                    {
                        dgvData[COL_BIT_0, ni].Value = VAL_BIT_OFF;
                    }

                    // ワードの現在値の変換
                    dgvData[COL_UINT16, ni].Value = PLCLib.DataConvert.S2U(wdata[ni]).ToString();
                }
            }
            else
            {
                // With packed contacts, bx walks through bits 1 to 0x8000 of bdata[bn], then wraps
                // to 1 and moves to the next word, so row 16 uses bit 0 of the second word.
                for (ni = 0; ni < wdata.Length; ni++)
                {
                    if ((bdata[bn] & bx) != 0)
                    {
                        dgvData[COL_BIT_0, ni].Value = VAL_BIT_ON;
                    }
                    else
                    {
                        dgvData[COL_BIT_0, ni].Value = VAL_BIT_OFF;
                    }
                    bx <<= 1;
                    if (bx >= 1 << 16)
                    {
                        bx = 1;
                        bn++;
                    }

                    // ワードの現在値の変換
                    dgvData[COL_UINT16, ni].Value = PLCLib.DataConvert.S2U(wdata[ni]).ToString();
                }
            }
        }

        /// <summary>
        /// ビット値の反転
        /// </summary>
        /// <param name="r">行数</param>
        /// <param name="c">列数</param>
        /// <returns></returns>
        private bool InverseBit(int r, int c)
        {
            // Toggles the bit behind cell (r, c) in the PLC and returns true when the write
            // succeeds. It refuses when not connected, when writing is disabled, when no kind is
            // known, or for cells outside bit columns 1 to 16.
            if (!_PLC.IsOpened() || _fWRDisable)
            {
                return false;
            }

            if (_InfoIdx < 0)
            {
                return false;
            }

            if (r < 0)
            {
                return false;
            }
            if (c < COL_BIT_F || COL_BIT_0 < c)
            {
                return false;
            }

            // Timer and counter rows show contacts that are not toggled here; word devices without
            // bit access (fWordBit false) are refused too.
            if (_DevInfo[_InfoIdx].fTC)
            {
                return false;
            }
            if (_DevInfo[_InfoIdx].fBit == false && _DevInfo[_InfoIdx].fWordBit == false)
            {
                return false;
            }

            string dev = dgvData[COL_DEVICE, r].Value.ToString() ?? "";
            // Gets the bit number from the column: column 1 gives 15 and column 16 gives 0.
            int num = COL_BIT_0 - c;
            // Bit devices address the bit by offsetting the row's device name by num. Word devices
            // append '.' and the bit number, in hex for Mitsubishi (15 gives ".F") and in decimal
            // otherwise (".15"), and the result is then normalized through RemakeDevice.
            if (_DevInfo[_InfoIdx].fBit)
            {
                dev = _PLC.RemakeDevice(dev, num);
            }
            else
            {
                if (_PLC.VenderName == PLCLib.PLCComm.VenderNames.Mitsubishi)
                {
                    dev += "." + num.ToString("X");
                }
                else
                {
                    dev += "." + num.ToString();
                }
                dev = _PLC.RemakeDevice(dev, 0);
            }
            if (string.IsNullOrEmpty(dev))
            {
                return false;
            }

            string svalue = dgvData[c, r].Value.ToString() ?? "";
            int ret;
            // The new state is the opposite of what is displayed; a blank cell, as left by
            // InitDeviceName, writes nothing. The grid is not changed here, so the new value
            // appears after the next read.
            if (svalue == VAL_BIT_ON)
            {
                ret = _PLC.ResetBit(dev);
            }
            else if (svalue == VAL_BIT_OFF)
            {
                ret = _PLC.SetBit(dev);
            }
            else
            {
                return false;
            }
            if (ret == 0)
            {
                return true;
            }
            else
            {
                SetErrorCode(ret);
                return false;
            }
        }

        /// <summary>
        /// ワード値の入力
        /// </summary>
        /// <param name="r">行数</param>
        /// <param name="c">列数</param>
        /// <returns></returns>
        private bool InputWord(int r, int c)
        {
            // Opens an input dialog for the value in cell (r, c), seeded with the displayed text,
            // and writes the result to the row's device. Returns false when refused, when parsing
            // fails, or on a write error. Cancelling the dialog, or an ASCII entry that packs to
            // zero words, returns true without writing.
            if (!_PLC.IsOpened() || _fWRDisable)
            {
                return false;
            }

            if (_InfoIdx < 0)
            {
                return false;
            }

            if (r < 0)
            {
                return false;
            }
            // Column 16 passes this check but reaches the default case below, which returns false.
            if (c < COL_BIT_0)
            {
                return false;
            }

            string dev = dgvData[COL_DEVICE, r].Value.ToString() ?? "";
            // For timers and counters, the row's word device comes from _DevTCWord offset by the
            // row, so nothing can be written before UpdateTimerCounter has run once for this
            // device.
            if (_DevInfo[_InfoIdx].fTC)
            {
                if (string.IsNullOrEmpty(_DevTCWord))
                {
                    return false;
                }
                dev = _PLC.RemakeDevice(_DevTCWord, r);
            }
            dev = _PLC.RemakeDevice(dev, 0);
            if (string.IsNullOrEmpty(dev))
            {
                return false;
            }

            int ret = 0;
            // Each case parses the cell's current text to seed the dialog. Blank or "----" cells
            // throw and the catch turns that into false, so no dialog opens for rows without a
            // complete value.
            try
            {
                switch (c)
                {
                    // 分類別代表型
                    case COL_INT16:
                        {
                            short ival = short.Parse(dgvData[c, r].Value.ToString() ?? "");
                            PLCLib.InputInteger idlg = new PLCLib.InputInteger(
                                dev, ival, short.MinValue, short.MaxValue, PLCLib.InputInteger.LimitType.Decimal);
                            if (idlg.ShowDialog(this) == DialogResult.OK)
                            {
                                // 16-bit values are written as one word; unsigned results are
                                // reinterpreted as short through U2S.
                                short[] block = new short[1];
                                block[0] = idlg.ResultToINT16;
                                ret = _PLC.WriteDeviceBlock(dev, 1, ref block);
                            }
                        }
                        break;
                    case COL_UINT16:
                        {
                            ushort ival = ushort.Parse(dgvData[c, r].Value.ToString() ?? "");
                            PLCLib.InputInteger idlg = new PLCLib.InputInteger(
                                dev, ival, ushort.MinValue, ushort.MaxValue, PLCLib.InputInteger.LimitType.Decimal);
                            if (idlg.ShowDialog(this) == DialogResult.OK)
                            {
                                short[] block = new short[1];
                                block[0] = PLCLib.DataConvert.U2S(idlg.ResultToUINT16);
                                ret = _PLC.WriteDeviceBlock(dev, 1, ref block);
                            }
                        }
                        break;
                    case COL_HEX16:
                        {
                            ushort ival = ushort.Parse(
                                dgvData[c, r].Value.ToString() ?? "", NumberStyles.HexNumber);
                            PLCLib.InputInteger idlg = new PLCLib.InputInteger(
                                dev, ival, ushort.MinValue, ushort.MaxValue, PLCLib.InputInteger.LimitType.Hexadecimal);
                            if (idlg.ShowDialog(this) == DialogResult.OK)
                            {
                                short[] block = new short[1];
                                block[0] = PLCLib.DataConvert.U2S(idlg.ResultToUINT16);
                                ret = _PLC.WriteDeviceBlock(dev, 1, ref block);
                            }
                        }
                        break;
                    case COL_INT32:
                        {
                            int ival = int.Parse(dgvData[c, r].Value.ToString() ?? "");
                            PLCLib.InputInteger idlg = new PLCLib.InputInteger(
                                dev, ival, int.MinValue, int.MaxValue, PLCLib.InputInteger.LimitType.Decimal);
                            if (idlg.ShowDialog(this) == DialogResult.OK)
                            {
                                // 32-bit values are split into two words by DoubleWord2Word and
                                // written as a block of 2 starting at the row's device.
                                short[] block = new short[2];
                                PLCLib.DataConvert.DoubleWord2Word(
                                    idlg.ResultToINT32, ref block[0], ref block[1]);
                                ret = _PLC.WriteDeviceBlock(dev, 2, ref block);
                            }
                        }
                        break;
                    case COL_UINT32:
                        {
                            uint ival = uint.Parse(dgvData[c, r].Value.ToString() ?? "");
                            PLCLib.InputInteger idlg = new PLCLib.InputInteger(
                                dev, ival, uint.MinValue, uint.MaxValue, PLCLib.InputInteger.LimitType.Decimal);
                            if (idlg.ShowDialog(this) == DialogResult.OK)
                            {
                                short[] block = new short[2];
                                PLCLib.DataConvert.DoubleWord2Word(
                                    idlg.ResultToUINT32, ref block[0], ref block[1]);
                                ret = _PLC.WriteDeviceBlock(dev, 2, ref block);
                            }
                        }
                        break;
                    case COL_HEX32:
                        {
                            uint ival = uint.Parse(
                                dgvData[c, r].Value.ToString() ?? "", NumberStyles.HexNumber);
                            PLCLib.InputInteger idlg = new PLCLib.InputInteger(
                                dev, ival, uint.MinValue, uint.MaxValue, PLCLib.InputInteger.LimitType.Hexadecimal);
                            if (idlg.ShowDialog(this) == DialogResult.OK)
                            {
                                short[] block = new short[2];
                                PLCLib.DataConvert.DoubleWord2Word(
                                    idlg.ResultToUINT32, ref block[0], ref block[1]);
                                ret = _PLC.WriteDeviceBlock(dev, 2, ref block);
                            }
                        }
                        break;
                    case COL_ASCII:
                        {
                            string sval = dgvData[c, r].Value.ToString() ?? "";

                            // Up to 32 characters fit into 16 words; Ascii2Word packs them in the
                            // byte order chosen by the H→L button and returns how many words to
                            // write.
                            PLCLib.InputAscii idlg = new PLCLib.InputAscii(dev, sval, 32);
                            if (idlg.ShowDialog(this) == DialogResult.OK)
                            {
                                short[] block = new short[16];
                                int size = PLCLib.DataConvert.Ascii2Word(
                                    idlg.ResultText, rdoHL.Checked, 0, ref block);
                                if (size > 0)
                                {
                                    ret = _PLC.WriteDeviceBlock(dev, size, ref block);
                                }
                            }
                        }
                        break;
                    case COL_FLOAT:
                        {
                            float fval = float.Parse(dgvData[c, r].Value.ToString() ?? "");
                            PLCLib.InputFloat idlg = new PLCLib.InputFloat(dev, fval);
                            if (idlg.ShowDialog(this) == DialogResult.OK)
                            {
                                short[] block = new short[2];
                                PLCLib.DataConvert.Single2Word(
                                    idlg.ResultToFLT, ref block[0], ref block[1]);
                                ret = _PLC.WriteDeviceBlock(dev, 2, ref block);
                            }
                        }
                        break;
                    case COL_DOUBLE:
                        {
                            double dval = double.Parse(dgvData[c, r].Value.ToString() ?? "");
                            PLCLib.InputFloat idlg = new PLCLib.InputFloat(dev, dval);
                            if (idlg.ShowDialog(this) == DialogResult.OK)
                            {
                                // Doubles are written as four words starting at the row's device.
                                short[] block = new short[4];
                                PLCLib.DataConvert.Double2Word(
                                    idlg.ResultToLFLT, ref block[0], ref block[1], ref block[2], ref block[3]);
                                ret = _PLC.WriteDeviceBlock(dev, 4, ref block);
                            }
                        }
                        break;
                    default:
                        return false;
                }
            }
            catch
            {
                return false;
            }

            // A nonzero result is shown as an error code.
            if (ret == 0)
            {
                return true;
            }
            else
            {
                SetErrorCode(ret);
                return false;
            }
        }

        /// <summary>
        /// エラーコードの表示
        /// </summary>
        /// <param name="err">エラーコード</param>
        private void SetErrorCode(int err)
        {
            // A zero code leaves the label unchanged; other codes are shown as eight hex digits,
            // so 255 appears as 0x000000FF. The text stays until ClearErrorCode.
            if (err != 0)
            {
                stsError.Text = " エラーコード： 0x" + err.ToString("X8");
            }
        }

        /// <summary>
        /// エラーコードの消去
        /// </summary>
        private void ClearErrorCode()
        {
            stsError.Text = " エラーコード： ---";
        }

        //==================================================================================================
        // コントロールのイベント関数
        //==================================================================================================

        /// <summary>
        /// 点数テキストの検証
        /// </summary>
        private void TxtSize_TextChanged(object sender, EventArgs e)
        {
            // Only recolours the box while typing; the value is taken on Leave or Enter through
            // CheckSizeInputData.
            bool fok = false;
            if (int.TryParse(txtSize.Text, out int ni))
            {
                if (txtSize.IMinimum <= ni && ni <= txtSize.IMaximum)
                {
                    fok = true;
                }
            }
            if (fok)
            {
                txtSize.BackColor = SystemColors.Window;
            }
            else
            {
                txtSize.BackColor = Color.Yellow;
            }
        }

        /// <summary>
        /// 点数テキストの入力確定
        /// </summary>
        private void TxtSize_Leave(object sender, EventArgs e)
        {
            CheckSizeInputData();
        }

        /// <summary>
        /// [ENTER]キーによる点数テキストの入力確定
        /// </summary>
        private void TxtSize_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter commits the count the same way as leaving the box.
                e.Handled = true;
                CheckSizeInputData();
            }
        }

        /// <summary>
        /// デバイステキストの検証
        /// </summary>
        private void TxtDevice_TextChanged(object sender, EventArgs e)
        {
            // Runs the same checks as CheckDeviceInputData, except AdjustWordDevice, only to
            // colour the box while typing; nothing is committed.
            string dev = _PLC.RemakeDevice(txtDevice.Text, 0);
            bool fcorrect;
            fcorrect = _PLC.IsDevice(dev);
            if (GetDeviceInfoIndex(dev) < 0)
            {
                fcorrect = false;
            }
            if (txtDevice.Text.Contains('.'))
            {
                fcorrect = false;
            }
            if (fcorrect)
            {
                txtDevice.BackColor = SystemColors.Window;
            }
            else
            {
                txtDevice.BackColor = Color.Yellow;
            }
        }

        /// <summary>
        /// デバイステキストの入力確定
        /// </summary>
        private void TxtDevice_Leave(object sender, EventArgs e)
        {
            CheckDeviceInputData();
        }

        /// <summary>
        /// [ENTER]キーによるデバイステキストの入力確定
        /// </summary>
        private void TxtDevice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                CheckDeviceInputData();
            }
        }

        /// <summary>
        /// タイプ表示のチェック状態の変更
        /// </summary>
        private void ChkType0_CheckedChanged(object sender, EventArgs e)
        {
            // TCなら処理しない
            if (_InfoIdx >= 0 && _DevInfo[_InfoIdx].fTC)
            {
                // For timer and counter devices the fixed column layout stays as it is; the button
                // states are applied later, when CheckDeviceInputData switches back to a word
                // device.
                return;
            }

            // 状態をシステムに反映する
            PLCLib.UnselectCheckButton objcb =
                (PLCLib.UnselectCheckButton)sender;
            // The button number is the part of the name after "chkType" (7 characters). Number 0
            // switches the 16 bit columns, and n from 1 to 9 switches column COL_INT16 + n - 1, so
            // chkType7 controls ASCII (column 23) and chkType9 controls DOUBLE (column 25). The
            // button numbering must match the column constants.
            int num;
            bool val;
            string n = objcb.Name;
            num = int.Parse(n.Substring(7, n.Length - 7));
            val = objcb.Checked;
            if (num == 0)
            {
                for (int ni = 0; ni < 16; ni++)
                {
                    dgvData.Columns[COL_BIT_F + ni].Visible = val;
                }
                return;
            }
            dgvData.Columns[COL_INT16 + num - 1].Visible = val;
        }

        /// <summary>
        /// フォームの移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Move(object sender, EventArgs e)
        {
            // Only normal-state bounds are recorded, so minimizing or maximizing does not
            // overwrite the geometry saved to history.
            if (WindowState == FormWindowState.Normal)  // 最大化最小化以外
            {
                _LastFormX = Left;
                _LastFormY = Top;
            }
        }

        /// <summary>
        /// フォームのサイズ変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)  // 最大化最小化以外
            {
                // Resizing from an edge can also move the window, so the position is recorded here
                // too.
                _LastFormW = Width;
                _LastFormH = Height;
                _LastFormX = Left;
                _LastFormY = Top;
            }
        }

        /// <summary>
        /// フォームのクローズ時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 通信中のクローズの場合は事前に完全に通信を停止しておく
            StopCommunication();

            // ユーザデータを更新する
            WriteHistory();
        }

        /// <summary>
        /// 初回可視時
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // フォーカスを解除する
            ActiveControl = null;
        }

        /// <summary>
        /// 再アクティブ化時
        /// </summary>
        private void MainForm_Activated(object sender, EventArgs e)
        {
            // Focus is cleared only on the first activation, so txtDevice does not start focused;
            // later activations keep the user's focus.
            if (!_f1stAct)
            {
                // フォーカスを解除する
                ActiveControl = null;
            }
            _f1stAct = true;
        }

        /// <summary>
        /// [ファイル(F)]メニュー下層の処理
        /// </summary>
        private void MnuFile0_Click(object sender, EventArgs e)
        {
            int num;
            string n = ((ToolStripMenuItem)sender).Name;
            // The item number is parsed from the name after its seven-character prefix; item 0
            // closes the form, which runs MainForm_FormClosing.
            num = int.Parse(n.Substring(7, n.Length - 7));
            if (num == 0)
            {
                Close();
            }
        }

        /// <summary>
        /// [編集(E)]メニュー下層の処理
        /// </summary>
        private void MnuEdit0_Click(object sender, EventArgs e)
        {
            int num;
            string n = ((ToolStripMenuItem)sender).Name;
            // One handler serves every Edit item; the number after "mnuEdit" picks the action.
            num = int.Parse(n.Substring(7, n.Length - 7));
            switch (num)
            {
                case 0:     // 通信設定...
                    // Settings cannot be changed while a connection is open.
                    if (_PLC.IsOpened())
                    {
                        return;
                    }
                    SetupCommunication();
                    break;
                case 1:     // 通信開始
                    StartCommunication();
                    break;
                case 2:     // 通信停止
                    StopCommunication();
                    break;
                case 3:     // 書込み禁止状態
                    // Toggles the check mark and the write-disable flag together.
                    mnuEdit3.Checked = mnuEdit3.Checked == false;
                    _fWRDisable = mnuEdit3.Checked;
                    break;
                case 4:     // ワードデータ転送
                    // The word transfer dialog needs an open connection and receives the form's
                    // PLC object and device list by reference.
                    if (_PLC.IsOpened() == false)
                    {
                        break;
                    }
                    WordDataForm f4 = new WordDataForm(ref _PLC, ref _DevInfo);
                    f4.ShowDialog(this);
                    break;
            }
        }

        /// <summary>
        /// [表示(V)]メニュー下層の処理
        /// </summary>
        private void MnuView0_Click(object sender, EventArgs e)
        {
            int num;
            string n = ((ToolStripMenuItem)sender).Name;
            // There is no case 2 because mnuView2 is a submenu with no click handler of its own.
            num = int.Parse(n.Substring(7, n.Length - 7));
            switch (num)
            {
                case 0:     // 常に手前に表示
                    mnuView0.Checked = mnuView0.Checked == false;
                    TopMost = mnuView0.Checked;
                    break;
                case 1:     // ステータスバー
                    mnuView1.Checked = mnuView1.Checked == false;
                    stsApp.Visible = mnuView1.Checked;
                    break;
                case 3:     // 不透明(標準)
                    Opacity = MAX_OPACITY;
                    break;
                case 4:     // 不透明度Up
                    {
                        // Opacity moves in steps of 0.05, clamped to 0.15..1.0; from 0.17, Down
                        // gives 0.12, which is clamped to 0.15.
                        double dtemp = Opacity + 0.05;
                        if (dtemp > MAX_OPACITY)
                        {
                            dtemp = MAX_OPACITY;
                        }
                        Opacity = dtemp;
                    }
                    break;
                case 5:     // 不透明度Down
                    {
                        double dtemp = Opacity - 0.05;
                        if (dtemp < MIN_OPACITY)
                        {
                            dtemp = MIN_OPACITY;
                        }
                        Opacity = dtemp;
                    }
                    break;
                case 6:     // 透明
                    Opacity = MIN_OPACITY;
                    break;
                case 7:     // ヒントを非表示
                    mnuView7.Checked = mnuView7.Checked == false;
                    // A checked menu item means hints are hidden, so the tooltip is active only
                    // while the item is unchecked.
                    tipApp.Active = mnuView7.Checked == false;
                    break;
            }
        }

        /// <summary>
        /// [表示(V)]-[表示項目]メニュー下層の処理
        /// </summary>
        private void MnuView2_0_Click(object sender, EventArgs e)
        {
            int num;
            string n = ((ToolStripMenuItem)sender).Name;
            // These names have the nine-character prefix "mnuView2_", so "mnuView2_3" gives 3.
            num = int.Parse(n.Substring(9, n.Length - 9));
            switch (num)
            {
                case 0:     // 通信状態
                    mnuView2_0.Checked = mnuView2_0.Checked == false;
                    stsConnection.Visible = mnuView2_0.Checked;
                    break;
                case 1:     // エラーコード
                    mnuView2_1.Checked = mnuView2_1.Checked == false;
                    stsError.Visible = mnuView2_1.Checked;
                    break;
                case 2:     // 間隔
                    mnuView2_2.Checked = mnuView2_2.Checked == false;
                    stsInterval.Visible = mnuView2_2.Checked;
                    break;
                case 3:     // 時間
                    mnuView2_3.Checked = mnuView2_3.Checked == false;
                    stsTime.Visible = mnuView2_3.Checked;
                    break;
                case 4:     // 通信設定
                    mnuView2_4.Checked = mnuView2_4.Checked == false;
                    stsSetting.Visible = mnuView2_4.Checked;
                    break;
            }
        }

        /// <summary>
        /// [ヘルプ(H)]メニュー下層の処理
        /// </summary>
        private void MnuHelp0_Click(object sender, EventArgs e)
        {
            int num;
            string n = ((ToolStripMenuItem)sender).Name;
            num = int.Parse(n.Substring(7, n.Length - 7));
            if (num == 0)
            {
                // バージョン情報
                Form f = new VersionForm(Assembly.GetExecutingAssembly());
                // Shown modally and closed once the dialog returns.
                f.ShowDialog(this);
                f.Close();
            }
        }

        /// <summary>
        /// ビットのダブルクリック時の処理
        /// </summary>
        private void DgvData_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Applies the same guards as InverseBit first, so double-clicks elsewhere do nothing.
            if (!_PLC.IsOpened() || _fWRDisable)
            {
                return;
            }

            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < COL_BIT_F || COL_BIT_0 < e.ColumnIndex)
            {
                return;
            }

            InverseBit(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// ビットセル外のシングルクリック時の処理
        /// </summary>
        private void DgvData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A single click on a value column opens the input dialog at once; header clicks (row
            // -1) and bit columns 1 to 15 are ignored.
            if (!_PLC.IsOpened() || _fWRDisable)
            {
                return;
            }

            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < COL_BIT_0)
            {
                return;
            }

            InputWord(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// ビットセル外の[ENTER][SPACE]キー押下時の処理
        /// </summary>
        private void DgvData_KeyDown(object sender, KeyEventArgs e)
        {
            if (!_PLC.IsOpened() || _fWRDisable)
            {
                return;
            }

            if (dgvData.CurrentCell == null)
            {
                return;
            }
            int row = dgvData.CurrentCell.RowIndex;
            int col = dgvData.CurrentCell.ColumnIndex;
            if (row < 0)
            {
                return;
            }

            // Enter toggles a bit only while Shift is held, and on value columns opens input. Once
            // the guards above pass, Enter is always marked handled, so the grid does not act on
            // it further.
            if (e.KeyCode == Keys.Enter)
            {
                if (PLCLib.KeyState.IsShift() && (COL_BIT_F <= col && col <= COL_BIT_0))
                {
                    InverseBit(row, col);
                }
                if (COL_INT16 <= col && col <= COL_DOUBLE)
                {
                    InputWord(row, col);
                }
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Space)
            {
                // Space opens input on value columns only; it does not toggle bits.
                if (COL_INT16 <= col && col <= COL_DOUBLE)
                {
                    InputWord(row, col);
                }
            }
        }

        /// <summary>
        /// 通信状態がダブルクリックされた
        /// </summary>
        private void StsConnection_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the label toggles communication on or off.
            if (_PLC.IsOpened())
            {
                StopCommunication();
            }
            else
            {
                StartCommunication();
            }
        }

        /// <summary>
        /// エラーコードがダブルクリックされた
        /// </summary>
        private void StsError_DoubleClick(object sender, EventArgs e)
        {
            ClearErrorCode();
        }

        /// <summary>
        /// 間隔がダブルクリックされた
        /// </summary>
        private void StsInterval_DoubleClick(object sender, EventArgs e)
        {
            // The dialog limits the value to 100..60000 ms. The new interval applies to the
            // running timer at once and is saved to history on close.
            PLCLib.InputInteger idlg = new PLCLib.InputInteger("モニタ間隔設定[ms単位]", _Interval, 
                MIN_INTERVAL, MAX_INTERVAL, 
                PLCLib.InputInteger.LimitType.Positive);
            if (idlg.ShowDialog(this) == DialogResult.OK)
            {
                this._Interval = idlg.ResultToINT32;
                this.tmrComm.Interval = this._Interval;
                this.stsInterval.Text = this._Interval.ToString() + "ms";
            }
        }

        /// <summary>
        /// 通信設定がダブルクリックされた
        /// </summary>
        private void StsSetting_DoubleClick(object sender, EventArgs e)
        {
            // Follows the same rule as the Edit menu: settings cannot be changed while connected.
            if (_PLC.IsOpened())
            {
                return;
            }
            SetupCommunication();
        }

        /// <summary>
        /// タイマイベントによる定期動作
        /// </summary>
        private void TmrComm_Tick(object sender, EventArgs e)
        {
            // Skips the tick while the previous update is still marked as running.
            if (this._fTimerComm)
            {
                return;
            }
            this._fTimerComm = true;
            UpdateDevice();
            this._fTimerComm = false;
        }
    }
}
