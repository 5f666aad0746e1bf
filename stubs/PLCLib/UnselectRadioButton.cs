// Replaces part of the maker's PLC library: a radio button that DeviceMonitor's forms place.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PLCLib
{
    /// <summary>フォーカスを取らず、チェック中はSelectionColorで表示するラジオボタン</summary>
    public class UnselectRadioButton : RadioButton
    {
        private Color _SelectionColor;

        public UnselectRadioButton()
        {
            SetStyle(ControlStyles.Selectable, false);
        }

        public Color SelectionColor
        {
            get => _SelectionColor;
            set
            {
                _SelectionColor = value;
                UnselectCheckButton.ShowSelection(this, Checked, value);
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            UnselectCheckButton.ShowSelection(this, Checked, _SelectionColor);
            base.OnCheckedChanged(e);
        }
    }
}
