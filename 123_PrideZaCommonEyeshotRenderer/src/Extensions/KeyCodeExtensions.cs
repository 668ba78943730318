/*
 * Translates a WinForms Keys value into the Key enum through one switch over a fixed set of
 * letters, digits, editing, arithmetic and modifier keys. Several physical keys collapse onto one
 * Key, and anything without a case comes back as Key.None, so an unmapped key never throws.
 */
using System.Windows.Forms;
using PrideZa.Common.EyeshotRenderer.Core.Interactivity;

namespace PrideZa.Common.EyeshotRenderer.Extensions
{
    public static class KeyCodeExtensions
    {
        /// <summary>
        /// The switch matches whole values, so a key combined with modifier flags, such as
        /// Keys.Control | Keys.A, matches no case and yields Key.None.
        /// </summary>
        public static Key ToIdea(this Keys key)
        {
            switch (key)
            {
                case Keys.A: return Key.A;
                case Keys.C: return Key.C;
                case Keys.H: return Key.H;
                case Keys.I: return Key.I;
                case Keys.M: return Key.M;
                case Keys.N: return Key.N;
                case Keys.R: return Key.R;
                case Keys.X: return Key.X;
                case Keys.Delete: return Key.Delete;
                case Keys.Back: return Key.Back;
                // The main-keyboard period and the numpad decimal both give Key.Decimal.
                case Keys.OemPeriod: return Key.Decimal;
                case Keys.Decimal: return Key.Decimal;
                case Keys.D0: return Key.D0;
                case Keys.D1: return Key.D1;
                case Keys.D2: return Key.D2;
                case Keys.D3: return Key.D3;
                case Keys.D4: return Key.D4;
                case Keys.D5: return Key.D5;
                case Keys.D6: return Key.D6;
                case Keys.D7: return Key.D7;
                case Keys.D8: return Key.D8;
                case Keys.D9: return Key.D9;
                // Numpad digits share the top-row results, so NumPad5 and D5 both return Key.D5.
                case Keys.NumPad0: return Key.D0;
                case Keys.NumPad1: return Key.D1;
                case Keys.NumPad2: return Key.D2;
                case Keys.NumPad3: return Key.D3;
                case Keys.NumPad4: return Key.D4;
                case Keys.NumPad5: return Key.D5;
                case Keys.NumPad6: return Key.D6;
                case Keys.NumPad7: return Key.D7;
                case Keys.NumPad8: return Key.D8;
                case Keys.NumPad9: return Key.D9;
                case Keys.Space: return Key.Space;
                case Keys.Oemcomma: return Key.OemComma;
                case Keys.OemSemicolon: return Key.OemSemicolon;
                case Keys.Multiply: return Key.Multiply;
                case Keys.OemMinus: return Key.OemMinus;
                case Keys.Subtract: return Key.OemMinus;
                case Keys.Divide: return Key.Divide;
                case Keys.OemQuestion: return Key.Divide;
                // Only the left-specific and generic Shift and Control codes have cases; RShiftKey
                // and RControlKey fall through to Key.None.
                case Keys.LShiftKey: return Key.Shift;
                case Keys.ShiftKey: return Key.Shift;
                case Keys.LControlKey: return Key.Control;
                case Keys.ControlKey: return Key.Control;
                case Keys.Escape: return Key.Escape;
                case Keys.Enter: return Key.Enter;
            }

            return Key.None;
        }
    }
}
