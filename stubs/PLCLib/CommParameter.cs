// Replaces part of the maker's PLC library: the link settings that DeviceMonitor calls.
using System;

namespace PLCLib
{
    /// <summary>PLCのメーカー、プロトコル、接続先</summary>
    public class CommParameter
    {
        private const string KEY_VENDER = "Vender";
        private const string KEY_PROTOCOL = "Protocol";
        private const string KEY_HOST = "Host";
        private const string KEY_PORT = "Port";

        public PLCComm.VenderNames Vender = PLCComm.VenderNames.Mitsubishi;
        public PLCComm.ProtocolNames Protocol = PLCComm.ProtocolNames.MC_3E;
        public string Host = "127.0.0.1";
        public int Port = 5000;

        /// <summary>ファイルが無い、値が無い項目は現在の値のまま</summary>
        public void ReadFromFile(string path, string section)
        {
            IniFileAccess ifa = new IniFileAccess(path);
            ifa.ReadFile();
            if (Enum.TryParse(ifa.GetValueString(section, KEY_VENDER, ""), out PLCComm.VenderNames vender))
            {
                Vender = vender;
            }
            if (Enum.TryParse(ifa.GetValueString(section, KEY_PROTOCOL, ""), out PLCComm.ProtocolNames protocol))
            {
                Protocol = protocol;
            }
            Host = ifa.GetValueString(section, KEY_HOST, Host);
            Port = ifa.GetValueInt(section, KEY_PORT, Port);
        }

        public void WriteToFile(string path, string section)
        {
            IniFileAccess ifa = new IniFileAccess(path);
            ifa.ReadFile();
            ifa.SetValue(section, KEY_VENDER, Vender.ToString());
            ifa.SetValue(section, KEY_PROTOCOL, Protocol.ToString());
            ifa.SetValue(section, KEY_HOST, Host);
            ifa.SetValue(section, KEY_PORT, Port);
            ifa.WriteFile();
        }

        public static string GetVenderLabel(PLCComm.VenderNames vender)
        {
            return vender switch
            {
                PLCComm.VenderNames.OMRON => "オムロン",
                PLCComm.VenderNames.Panasonic => "パナソニック",
                PLCComm.VenderNames.Keyence => "キーエンス",
                _ => "三菱",
            };
        }

        /// <summary>例: 三菱 MC_3E 127.0.0.1:5000</summary>
        public string GetSummary()
        {
            return GetVenderLabel(Vender) + " " + Protocol + " " + Host + ":" + Port;
        }

        public PLCComm CreatePLCObject()
        {
            return new PLCComm(Vender, Protocol, Host, Port);
        }

        public void GetFromObject(PLCComm plc)
        {
            Vender = plc.VenderName;
            Protocol = plc.ProtocolName;
            Host = plc.Host;
            Port = plc.Port;
        }
    }
}
