// Replaces part of the maker's PLC library: the text input dialog that DeviceMonitor calls.
namespace PLCLib
{
    /// <summary>最大maxLength文字の文字列の入力</summary>
    public class InputAscii : InputDialog
    {
        public InputAscii(string title, string value, int maxLength)
            : base(title, value)
        {
            txtValue.MaxLength = maxLength;
        }

        public string ResultText { get; private set; } = "";

        protected override bool Accept(string text)
        {
            ResultText = text;
            return true;
        }
    }
}
