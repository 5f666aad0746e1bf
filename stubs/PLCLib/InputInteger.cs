// Replaces part of the maker's PLC library: the integer input dialog that DeviceMonitor calls.
using System.Globalization;

namespace PLCLib
{
    /// <summary>整数の入力。LimitTypeの形式でmin..maxの値だけを受け付ける。</summary>
    public class InputInteger : InputDialog
    {
        public enum LimitType
        {
            /// <summary>符号無し10進数</summary>
            Positive,
            /// <summary>符号付き10進数</summary>
            Decimal,
            /// <summary>16進数</summary>
            Hexadecimal,
        }

        private readonly long _Min;
        private readonly long _Max;
        private readonly LimitType _Type;
        private long _Result;

        public InputInteger(string title, long value, long min, long max, LimitType type)
            : base(title, type == LimitType.Hexadecimal ? value.ToString("X") : value.ToString())
        {
            _Min = min;
            _Max = max;
            _Type = type;
        }

        public short ResultToINT16 => unchecked((short)_Result);

        public ushort ResultToUINT16 => unchecked((ushort)_Result);

        public int ResultToINT32 => unchecked((int)_Result);

        public uint ResultToUINT32 => unchecked((uint)_Result);

        protected override bool Accept(string text)
        {
            NumberStyles style = _Type switch
            {
                LimitType.Positive => NumberStyles.None,
                LimitType.Decimal => NumberStyles.AllowLeadingSign,
                _ => NumberStyles.AllowHexSpecifier,
            };
            if (long.TryParse(text.Trim(), style, CultureInfo.InvariantCulture, out long value)
                && _Min <= value && value <= _Max)
            {
                _Result = value;
                return true;
            }
            return false;
        }
    }
}
