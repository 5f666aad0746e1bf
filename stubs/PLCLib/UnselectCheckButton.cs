// Replaces part of the maker's PLC library: a toggle button that DeviceMonitor's forms place.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PLCLib
{
    /// <summary>フォーカスを取らず、チェック中はSelectionColorで表示するチェックボタン</summary>
    public class UnselectCheckButton : CheckBox
    {
        private Color _SelectionColor;

        public UnselectCheckButton()
        {
            SetStyle(ControlStyles.Selectable, false);
        }

        public Color SelectionColor
        {
            get => _SelectionColor;
            set
            {
                _SelectionColor = value;
                ShowSelection(this, Checked, value);
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            ShowSelection(this, Checked, _SelectionColor);
            base.OnCheckedChanged(e);
        }

        /// <summary>チェック中は選択色、それ以外は通常の表示</summary>
        internal static void ShowSelection(ButtonBase button, bool fChecked, Color color)
        {
            if (fChecked)
            {
                button.BackColor = color;
            }
            else
            {
                button.ResetBackColor();
                button.UseVisualStyleBackColor = true;
            }
        }
    }
}
