// Replaces part of the maker's PLC library: the word conversions that DeviceMonitor calls.
using System;
using System.Text;

namespace PLCLib
{
    /// <summary>
    /// PLCのワードデータと各データ型の変換。32ビット以上の値は下位ワードが先(若いアドレス)。
    /// </summary>
    public static class DataConvert
    {
        public static ushort S2U(short value) => unchecked((ushort)value);

        public static uint S2U(int value) => unchecked((uint)value);

        public static short U2S(ushort value) => unchecked((short)value);

        public static int Word2DoubleWord(short low, short high)
        {
            return (S2U(high) << 16) | S2U(low);
        }

        public static void DoubleWord2Word(int value, ref short low, ref short high)
        {
            low = unchecked((short)value);
            high = unchecked((short)(value >> 16));
        }

        public static void DoubleWord2Word(uint value, ref short low, ref short high)
        {
            DoubleWord2Word(unchecked((int)value), ref low, ref high);
        }

        public static float DoubleWord2Single(int value)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(value), 0);
        }

        public static void Single2Word(float value, ref short low, ref short high)
        {
            DoubleWord2Word(BitConverter.ToInt32(BitConverter.GetBytes(value), 0), ref low, ref high);
        }

        public static double Word2Double(short w0, short w1, short w2, short w3)
        {
            long bits = ((long)S2U(w3) << 48) | ((long)S2U(w2) << 32) | ((long)S2U(w1) << 16) | S2U(w0);
            return BitConverter.Int64BitsToDouble(bits);
        }

        public static void Double2Word(double value, ref short w0, ref short w1, ref short w2, ref short w3)
        {
            long bits = BitConverter.DoubleToInt64Bits(value);
            w0 = unchecked((short)bits);
            w1 = unchecked((short)(bits >> 16));
            w2 = unchecked((short)(bits >> 32));
            w3 = unchecked((short)(bits >> 48));
        }

        /// <summary>
        /// index番目のワードからcount文字。fHLなら上位バイトが先、表示できないバイトは'.'。
        /// </summary>
        public static string Word2Ascii(short[] data, bool fHL, int index, int count)
        {
            StringBuilder text = new StringBuilder();
            for (int ni = 0; ni < count && index + ni / 2 < data.Length; ni++)
            {
                int word = S2U(data[index + ni / 2]);
                bool fHigh = (ni % 2 == 0) == fHL;
                int code = fHigh ? word >> 8 : word & 0xFF;
                text.Append(0x20 <= code && code <= 0x7E ? (char)code : '.');
            }
            return text.ToString();
        }

        /// <summary>
        /// Word2Asciiの逆。奇数文字の最後のワードの残りのバイトは0。書き込んだワード数を返す。
        /// </summary>
        public static int Ascii2Word(string text, bool fHL, int index, ref short[] data)
        {
            int words = 0;
            for (int ni = 0; ni < text.Length && index + ni / 2 < data.Length; ni++)
            {
                int word = index + ni / 2;
                if (ni % 2 == 0)
                {
                    data[word] = 0;
                    words++;
                }
                bool fHigh = (ni % 2 == 0) == fHL;
                int code = text[ni] & 0xFF;
                data[word] = unchecked((short)(S2U(data[word]) | (fHigh ? code << 8 : code)));
            }
            return words;
        }
    }
}
