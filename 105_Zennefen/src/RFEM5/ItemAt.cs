using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Tells ILoads.GetLoadCase how to read its No argument: as the object's number or as its
    /// position. Members are declared in that order; the integers the server expects for them are
    /// not in the code base.
    /// </summary>
    [ComVisible(true)]
    public enum ItemAt
    {
        AtNo,
        AtIndex
    }
}
