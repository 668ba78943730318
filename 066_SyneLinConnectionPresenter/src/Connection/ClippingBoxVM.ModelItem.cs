using System;

namespace SyneLin.ConnectionPresenter.Connection
{
    /// <summary>The IModelItem and IComparable half of the clipping box view model.</summary>
    public partial class ClippingBoxVM
    {
        /// <summary>A view model is held in no container, so its container id is empty.</summary>
        public Guid ContainerID => Guid.Empty;

        /// <summary>Clipping boxes are ordered by Id; anything that is not a clipping box comes first.</summary>
        public int CompareTo(object obj) => obj is ClippingBoxVM other ? Id.CompareTo(other.Id) : 1;

        /// <summary>A view model is held in no storage, so there is nobody to record the change with.</summary>
        public void Modify()
        {
        }

        /// <summary>A view model is held in no storage, so there is nobody to tell.</summary>
        public void NotifyAllChanges()
        {
        }
    }
}
