// Replaces part of the maker's PLC library: the PLC link that DeviceMonitor calls.
// The PLC itself is a stand-in: Open() connects to nothing, and the device memory (all zeros at
// start) lives in this object, so what is written is read back. Device names, tables, packing and
// range checks are done for real.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;

namespace PLCLib
{
    public class PLCComm
    {
        public enum VenderNames
        {
            Mitsubishi,
            OMRON,
            Panasonic,
            Keyence,
        }

        public enum ProtocolNames
        {
            MC_3E,
            FINS,
            MEWTOCOL_COM,
        }

        /// <summary>デバイスの種類</summary>
        public class DeviceInformation
        {
            public string Name = "";
            public string ComName = "";
            public string Description = "";
            public bool fBit;
            public bool fWordBit;
            public bool fDWord;
            public bool fHex;
            public bool fTC;
            public bool fReserve1;
            /// <summary>点数 (アドレスは0..Points-1)</summary>
            public int Points;

            internal DeviceInformation Clone() => (DeviceInformation)MemberwiseClone();
        }

        private const int ERR_NOT_OPENED = 0x1001;
        private const int ERR_DEVICE = 0x1002;
        private const int ERR_RANGE = 0x1003;

        private static readonly DeviceInformation[] MitsubishiDevices =
        {
            Bit("X", "入力", 0x2000, fHex: true),
            Bit("Y", "出力", 0x2000, fHex: true),
            Bit("M", "内部リレー", 8192),
            Word("D", "データレジスタ", 12288),
            Word("W", "リンクレジスタ", 0x2000, fHex: true),
            Bit("TS", "タイマ接点", 2048, fTC: true),
            Bit("TC", "タイマコイル", 2048, fTC: true),
            Word("TN", "タイマ現在値", 2048, fTC: true),
            Bit("CS", "カウンタ接点", 1024, fTC: true),
            Bit("CC", "カウンタコイル", 1024, fTC: true),
            Word("CN", "カウンタ現在値", 1024, fTC: true),
        };

        private static readonly DeviceInformation[] OmronDevices =
        {
            Word("D", "データメモリ", 32768),
            Word("W", "ワークエリア", 512),
            Word("H", "保持エリア", 512),
            Bit("T", "タイマ接点", 4096, fTC: true),
            Bit("C", "カウンタ接点", 4096, fTC: true),
            Word("TN", "タイマ現在値", 4096, fTC: true),
            Word("CN", "カウンタ現在値", 4096, fTC: true),
        };

        private static readonly DeviceInformation[] PanasonicDevices =
        {
            Bit("X", "外部入力リレー", 0x2000, fHex: true),
            Bit("Y", "外部出力リレー", 0x2000, fHex: true),
            Bit("R", "内部リレー", 0x2000, fHex: true),
            Word("DT", "データレジスタ", 65533),
            Bit("T", "タイマ接点", 1024, fTC: true),
            Bit("C", "カウンタ接点", 1024, fTC: true),
            Word("TS", "タイマ設定値", 1024, fTC: true),
            Word("TC", "タイマ経過値", 1024, fTC: true),
            Word("CS", "カウンタ設定値", 1024, fTC: true),
            Word("CC", "カウンタ経過値", 1024, fTC: true),
        };

        private static readonly DeviceInformation[] KeyenceDevices =
        {
            Bit("R", "リレー", 16000),
            Bit("MR", "内部補助リレー", 16000),
            Word("DM", "データメモリ", 65535),
            Bit("TU", "タイマ接点", 4000, fTC: true),
            Bit("CU", "カウンタ接点", 4000, fTC: true),
            Word("TP", "タイマ現在値", 4000, fTC: true),
            Word("CP", "カウンタ現在値", 4000, fTC: true),
        };

        /// <summary>デバイスメモリ (ComName別、ビットデバイスは1点1要素)</summary>
        private readonly Dictionary<string, short[]> _Memory = new Dictionary<string, short[]>();
        private bool _fOpened;
        private long _LastTime;

        public PLCComm(VenderNames vender, ProtocolNames protocol, string host, int port)
        {
            VenderName = vender;
            ProtocolName = protocol;
            Host = host;
            Port = port;
        }

        public VenderNames VenderName { get; }

        public ProtocolNames ProtocolName { get; }

        public string Host { get; }

        public int Port { get; }

        private DeviceInformation[] Devices => VenderName switch
        {
            VenderNames.OMRON => OmronDevices,
            VenderNames.Panasonic => PanasonicDevices,
            VenderNames.Keyence => KeyenceDevices,
            _ => MitsubishiDevices,
        };

        public DeviceInformation[] GetAvailableDeviceInfo()
        {
            DeviceInformation[] info = new DeviceInformation[Devices.Length];
            for (int ni = 0; ni < info.Length; ni++)
            {
                info[ni] = Devices[ni].Clone();
            }
            return info;
        }

        public string GetDefaultWordDevice()
        {
            return VenderName switch
            {
                VenderNames.Panasonic => "DT0",
                VenderNames.Keyence => "DM0",
                _ => "D0",
            };
        }

        /// <summary>
        /// 正規化したデバイス名にoffset点を加えたもの。デバイスでない、範囲外なら空文字列。
        /// </summary>
        public string RemakeDevice(string dev, int offset)
        {
            if (!Parse(dev, out DeviceInformation info, out int address, out int bit))
            {
                return "";
            }
            long point = (long)address + offset;
            if (point < 0 || point >= info.Points)
            {
                return "";
            }
            string name = info.ComName + (info.fHex ? point.ToString("X") : point.ToString());
            if (bit >= 0)
            {
                name += "." + (VenderName == VenderNames.Mitsubishi ? bit.ToString("X") : bit.ToString());
            }
            return name;
        }

        /// <summary>devからn番目のワード (ビットデバイスは16点単位)</summary>
        public string RemakeDeviceWord(string dev, int n)
        {
            if (!Parse(dev, out DeviceInformation info, out _, out _))
            {
                return "";
            }
            return RemakeDevice(dev, info.fBit ? 16 * n : n);
        }

        /// <summary>ビットデバイスは16点の境界に切り下げる</summary>
        public string AdjustWordDevice(string dev)
        {
            if (!Parse(dev, out DeviceInformation info, out int address, out _))
            {
                return "";
            }
            return RemakeDevice(dev, info.fBit ? -(address % 16) : 0);
        }

        public bool IsDevice(string dev)
        {
            return RemakeDevice(dev, 0) != "";
        }

        public int Open()
        {
            _fOpened = true;
            return 0;
        }

        public void Close()
        {
            _fOpened = false;
        }

        public bool IsOpened()
        {
            return _fOpened;
        }

        public long GetLastProcessingTime()
        {
            return _LastTime;
        }

        public int ReadDeviceBlock(string dev, int size, ref short[] data)
        {
            short[] block = data;
            return Access(dev, (info, memory, address, bit) => CopyBlock(info, memory, address, bit, size, block, false));
        }

        public int WriteDeviceBlock(string dev, int size, ref short[] data)
        {
            short[] block = data;
            return Access(dev, (info, memory, address, bit) => CopyBlock(info, memory, address, bit, size, block, true));
        }

        public int SetBit(string dev)
        {
            return Access(dev, (info, memory, address, bit) => WriteBit(info, memory, address, bit, true));
        }

        public int ResetBit(string dev)
        {
            return Access(dev, (info, memory, address, bit) => WriteBit(info, memory, address, bit, false));
        }

        /// <summary>接続と名前を確かめてからデバイスメモリを操作し、その時間を記録する</summary>
        private int Access(string dev, Func<DeviceInformation, short[], int, int, int> action)
        {
            Stopwatch watch = Stopwatch.StartNew();
            int ret;
            if (!_fOpened)
            {
                ret = ERR_NOT_OPENED;
            }
            else if (!Parse(dev, out DeviceInformation info, out int address, out int bit))
            {
                ret = ERR_DEVICE;
            }
            else
            {
                if (!_Memory.TryGetValue(info.ComName, out short[] memory))
                {
                    memory = new short[info.Points];
                    _Memory[info.ComName] = memory;
                }
                ret = action(info, memory, address, bit);
            }
            _LastTime = watch.ElapsedMilliseconds;
            return ret;
        }

        /// <summary>
        /// ワード単位の転送。ビットデバイスは1ワード16点 (bit0が先頭の点)、ただしオムロンと
        /// MEWTOCOL-COMのタイマ・カウンタ接点は1ワード1点。
        /// </summary>
        private int CopyBlock(DeviceInformation info, short[] memory, int address, int bit, int size, short[] data, bool fWrite)
        {
            bool fPointPerWord = info.fTC && (VenderName == VenderNames.OMRON
                || (VenderName == VenderNames.Panasonic && ProtocolName == ProtocolNames.MEWTOCOL_COM));
            int width = info.fBit && !fPointPerWord ? 16 : 1;
            if (bit >= 0 || size < 1 || data.Length < size || address + (long)size * width > info.Points)
            {
                return ERR_RANGE;
            }
            for (int ni = 0; ni < size; ni++)
            {
                if (!info.fBit)
                {
                    if (fWrite)
                    {
                        memory[address + ni] = data[ni];
                    }
                    else
                    {
                        data[ni] = memory[address + ni];
                    }
                    continue;
                }
                int word = 0;
                for (int nx = 0; nx < width; nx++)
                {
                    int point = address + ni * width + nx;
                    if (fWrite)
                    {
                        memory[point] = (short)((data[ni] >> nx) & 1);
                    }
                    else if (memory[point] != 0)
                    {
                        word |= 1 << nx;
                    }
                }
                if (!fWrite)
                {
                    data[ni] = unchecked((short)word);
                }
            }
            return 0;
        }

        /// <summary>ビットデバイスの1点、またはワードデバイスの word.bit</summary>
        private static int WriteBit(DeviceInformation info, short[] memory, int address, int bit, bool value)
        {
            if (info.fBit)
            {
                memory[address] = (short)(value ? 1 : 0);
            }
            else if (bit >= 0)
            {
                int word = DataConvert.S2U(memory[address]);
                memory[address] = unchecked((short)(value ? word | (1 << bit) : word & ~(1 << bit)));
            }
            else
            {
                return ERR_DEVICE;
            }
            return 0;
        }

        /// <summary>
        /// 名前が前方に一致し、残りがそのデバイスの基数の数値 (word.bit可のデバイスは word.bit)
        /// である最初のデバイス。
        /// </summary>
        private bool Parse(string dev, out DeviceInformation info, out int address, out int bit)
        {
            string text = (dev ?? "").Replace(" ", "").ToUpperInvariant();
            foreach (DeviceInformation entry in Devices)
            {
                bit = -1;
                if (text.Length <= entry.ComName.Length || !text.StartsWith(entry.ComName, StringComparison.Ordinal))
                {
                    continue;
                }
                string number = text.Substring(entry.ComName.Length);
                int dot = number.IndexOf('.');
                if (dot >= 0)
                {
                    if (!entry.fWordBit
                        || !ParseNumber(number.Substring(dot + 1), VenderName == VenderNames.Mitsubishi, out bit)
                        || bit > 15)
                    {
                        continue;
                    }
                    number = number.Substring(0, dot);
                }
                if (ParseNumber(number, entry.fHex, out address))
                {
                    info = entry;
                    return address < entry.Points;
                }
            }
            info = null;
            address = 0;
            bit = -1;
            return false;
        }

        private static bool ParseNumber(string text, bool fHex, out int value)
        {
            return int.TryParse(text, fHex ? NumberStyles.AllowHexSpecifier : NumberStyles.None,
                CultureInfo.InvariantCulture, out value);
        }

        private static DeviceInformation Bit(string name, string description, int points, bool fHex = false, bool fTC = false)
        {
            return new DeviceInformation
            {
                Name = name,
                ComName = name,
                Description = description,
                fBit = true,
                fHex = fHex,
                fTC = fTC,
                Points = points,
            };
        }

        private static DeviceInformation Word(string name, string description, int points, bool fHex = false, bool fTC = false)
        {
            return new DeviceInformation
            {
                Name = name,
                ComName = name,
                Description = description,
                fWordBit = !fTC,
                fHex = fHex,
                fTC = fTC,
                Points = points,
            };
        }
    }
}
