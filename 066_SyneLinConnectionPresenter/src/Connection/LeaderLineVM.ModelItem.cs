using System;

namespace SyneLin.ConnectionPresenter.Connection;

/// <summary>The IModelItem and IComparable half of the leader line view model.</summary>
public partial class LeaderLineVM
{
    /// <summary>Leader lines are ordered by Id; anything that is not a leader line comes first.</summary>
    public int CompareTo(object obj) => obj is LeaderLineVM other ? Id.CompareTo(other.Id) : 1;

    /// <summary>A view model is held in no storage, so there is nobody to record the change with.</summary>
    public void Modify()
    {
    }

    /// <summary>A view model is held in no storage, so there is nobody to tell.</summary>
    public void NotifyAllChanges()
    {
    }
}
