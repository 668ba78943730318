using System;

namespace CI.GraphicModel
{
    /// <summary>Raised when the entities selected in a viewport change.</summary>
    public class ViewportSelectionChangedEventArg : EventArgs
    {
    }

    /// <summary>Raised when a measurement in a viewport ends.</summary>
    public class MeasuringResultEventArgs : EventArgs
    {
    }
}
