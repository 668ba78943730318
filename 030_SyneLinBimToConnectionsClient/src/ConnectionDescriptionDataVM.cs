/*
 * Exposes one connection's description (name, node, element count, support flag and design
 * members) as bindable properties backed by a wrapper object. Every data setter writes into
 * Wrapper, calls Wrapper.CanUpdate() and then raises the change notification under the property's
 * name, so bound views read the value the wrapper already holds. IsSelected is kept in this
 * class's own field, and both constructors start it as true.
 */
using System;
using SyneLin.Common;
using SyneLin.WsBase;
using SyneLin.BimToConnections.Data;
using SyneLin.Common.PlugIn;
using PrideZa.IoC;
using SyneLin.BimToConnections.Client.Main.W;

namespace SyneLin.BimToConnections.Client
{
    public class ConnectionDescriptionDataVM : DiViewModel<ConnectionDescriptionDataWrapper>
    {
        #region data

        private bool isSelected;

        public string ConnectionName
        {
            get => Wrapper.ConnectionName;
            set
            {
                Wrapper.ConnectionName = value;
                Wrapper.CanUpdate();
                // The string must match the property name exactly, or bound controls will not
                // refresh.
                RaisePropertyChanged("ConnectionName");
            }
        }

        public ModelItemIdentifier Node
        {
            get => Wrapper.Node;
            set
            {
                Wrapper.Node = value;
                Wrapper.CanUpdate();
                RaisePropertyChanged("Node");
            }
        }

        public string NodeName
        {
            get => Wrapper.NodeName;
            set
            {
                Wrapper.NodeName = value;
                Wrapper.CanUpdate();
                RaisePropertyChanged("NodeName");
            }
        }

        public Int32 ElementCount
        {
            get => Wrapper.ElementCount;
            set
            {
                Wrapper.ElementCount = value;
                Wrapper.CanUpdate();
                RaisePropertyChanged("ElementCount");
            }
        }

        public bool IsSupport
        {
            get => Wrapper.IsSupport;
            set
            {
                Wrapper.IsSupport = value;
                Wrapper.CanUpdate();
                RaisePropertyChanged("IsSupport");
            }
        }

        public string DesignMembers
        {
            get => Wrapper.DesignMembers;
            set
            {
                Wrapper.DesignMembers = value;
                Wrapper.CanUpdate();
                RaisePropertyChanged("DesignMembers");
            }
        }

        /// <summary>
        /// Selection lives only in this view model, not in Wrapper, so setting it skips CanUpdate
        /// and raises only its own notification.
        /// </summary>
        public bool IsSelected { get => isSelected; set { isSelected = value; RaisePropertyChanged("IsSelected"); } }

        #endregion

        #region ctros

        public ConnectionDescriptionDataVM(IIdeaContainer container, IDiWrapper dataInput)
            : base(container, dataInput)
        {
            // Rows built from a data input start out selected.
            IsSelected = true;
        }

        /// <summary>
        /// Builds the row from a plain ConnectionDescriptionData and passes null as the data input
        /// to the base. Each field is then copied through its property setter rather than straight
        /// into Wrapper, so every copy also runs CanUpdate and raises its notification.
        /// </summary>
        public ConnectionDescriptionDataVM(ConnectionDescriptionData data, IIdeaContainer container) : base(container, null)
        {
            Node = data.Node;
            ElementCount = data.ElementCount;
            IsSupport = data.IsSupport;
            DesignMembers = data.DesignMembers;
            NodeName = data.NodeName;
            ConnectionName = data.ConnectionName;
            IsSelected = true;
        }

        #endregion
    }
}
