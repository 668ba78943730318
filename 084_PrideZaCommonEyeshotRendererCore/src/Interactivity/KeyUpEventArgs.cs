/*
 * Immutable record carrying a released key and whether Control and Shift were held.
 */
namespace PrideZa.Common.EyeshotRenderer.Core.Interactivity
{
    public record KeyUpEventArgs (Key Key, bool ControlDown, bool ShiftDown)
    { }
}
