// Replaces part of the maker's PLC library: the floating point input dialog that DeviceMonitor calls.
namespace PLCLib
{
    /// <summary>浮動小数点数の入力。数値でない文字列は受け付けない。</summary>
    public class InputFloat : InputDialog
    {
        private double _Result;

        public InputFloat(string title, double value)
            : base(title, value.ToString())
        {
        }

        public float ResultToFLT => (float)_Result;

        public double ResultToLFLT => _Result;

        protected override bool Accept(string text)
        {
            return double.TryParse(text, out _Result);
        }
    }
}
