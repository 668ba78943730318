/*
 * Wraps a library data item in a lazily created property-grid view model and writes the edits made
 * in that grid back into the wrapper. The LibItem getter builds the VM by reflection on first
 * read, gives it OnResult as its change callback, and on initialization stores the grid's data
 * into an empty wrapper. OnResult and the two refresh methods share the bRefresh and bUserEdit
 * flags, so data pushed into the grid by a refresh is not written back as a user edit. Every write
 * goes through CommitData, which uses an undo/redo transaction when that service is available and
 * opens and saves the recorder when one has been set through RecorderTransectionID.
 */
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Result;
using SyneLin.WsBase;
using SyneLin.WsLib;
using SyneLin.WsLib.PlugIn;
using SyneLin.WsLib.Serialization;
using PrideZa.IoC;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PrideZa.PropertyGrid.WsLib
{
    /// <summary>
    /// View model with wrapper <T> 
    /// </summary>
    public abstract class BaseWsLibDataVM<T, VM> : DiViewModel<WsLibDataWr<T>>
        where T : WsLibData, new()
        where VM : WsLibDataLibItemVM
    {
        /// <summary>
        /// vm for lib item with standard design property grid
        /// </summary>
        protected VM myLibVM;
        /// <summary>
        /// Set just before wrapper data is pushed into the grid; OnResult reads and clears it,
        /// skipping the write-back for the one callback that follows.
        /// </summary>
        bool bRefresh = false;
        /// <summary>
        /// Set when OnResult stores a user edit, so the next Refresh skips one reload and clears it
        /// instead; cleared early when the recorder reports that it corrected the data.
        /// </summary>
        bool bUserEdit = false;
        IWrDataRecorder myRecorder;
        string myRecorderID = null;

        public BaseWsLibDataVM(IIdeaContainer container, IDiWrapper dataInput) : base(container, dataInput)
        {
            RecorderCorrectList = null;
        }

        public virtual IDalLibModel DalLib { get; set; }

        public List<Tuple<string, int>> RecorderCorrectList { get; set; }

        public string RecorderTransectionID
        {
            get
            {
                return myRecorderID;
            }
            set
            {
                // The ID is stored and the recorder resolved only when IWrDataRecorder is
                // registered; otherwise the assignment is ignored and the getter keeps returning
                // the previous ID, which starts as null.
                if (Container.IsRegistered<IWrDataRecorder>())
                {
                    myRecorderID = value;
                    myRecorder = Container.Resolve<IWrDataRecorder>();
                }
            }

        }

        #region DiViewModel

        public override void AfterDelete()
        {
            if (myLibVM != null)
            {
                myLibVM.Dispose();
                myLibVM = null;
            }
        }

        #endregion

        /// <summary>
        /// instance of PG
        /// </summary>
        public VM LibItem
        {
            get
            {
                // Can still return null, because myLibVM is assigned only inside the Initialize
                // callback.
                InitializeLibItem();
                return myLibVM;
            }
        }

        /// <summary>
        /// After this, the next LibItem read builds a fresh grid VM from the wrapper's current
        /// data.
        /// </summary>
        public void CloseLibItem()
        {
            if (myLibVM != null)
            {
                myLibVM.Dispose();
                myLibVM = null;
            }
        }

        #region Protected methods

        /// <summary>
        /// Unlike Refresh, this always reloads the grid, ignores a pending user edit and leaves
        /// bUserEdit unchanged.
        /// </summary>
        public void GoRefresh()
        {
            if (myLibVM == null)
                return;
            bRefresh = true;
            myLibVM.RewriteData(Wrapper.LibData);
        }//GoRefresh
        public void Refresh()
        {
            if (myLibVM == null)
                return;

            // Skips one reload right after a user edit, because the wrapper already holds the data
            // the grid is showing.
            if (!bUserEdit)
            {
                bRefresh = true;
                myLibVM.RewriteData(Wrapper.LibData);
            }
            else
                bUserEdit = false;

        }
        protected virtual void LibItem_BeforeInitialization(VM libItem)
        {
        }

        protected virtual void OnPropertyGridChanged()
        {
        }
        #endregion

        #region Private methods
        void CommitData()
        {
            // Undo/redo is optional: if the service is missing or is not transactional, urService
            // is null and the change is applied without a transaction.
            var urService = Container?.TryResolve<IUrService>() as SyneLin.Common.UndoRedo.ITransactionalUrService;
            var transactionID = urService?.BeginTransaction($"Change data of the {typeof(T).Name}, {typeof(VM).Name}");
            bool b = false;
            // b records whether the recorder was already open, so a session opened elsewhere is
            // left for its opener to save.
            if (myRecorder != null)
            {
                if (myRecorder.IsOpened)
                    b = true;
                if (!b)
                    myRecorder.Open(myRecorderID);
            }

            // The wrapper update runs after the recorder is opened and before it is saved, and
            // inside the transaction.
            Wrapper.CanUpdate();

            if (myRecorder != null && !b)
                myRecorder.Save();

            // The subclass hook runs before the commit, so any changes it makes become part of the
            // same undo step.
            OnPropertyGridChanged();
            if (urService != null)
                urService.CommitTransaction(transactionID.Value);
        }

        void InitializeLibItem()
        {
            if (myLibVM == null)
            {
                IPropertyGridCreator pgCreator = Container.Resolve<IPropertyGridCreator>();
                IPGNumberStepsService numberStepsService = Container.Resolve<IPGNumberStepsService>();

                // VM needs a public constructor taking these six arguments, or Activator throws at
                // run time; the callback argument is null here and is set next through
                // SetCallbackChangedData.
                VM newLibVM = (VM)Activator.CreateInstance(typeof(VM), DalLib,
                    Wrapper.TypeId, Wrapper.Unit, pgCreator, numberStepsService, null);

                LibItem_BeforeInitialization(newLibVM);

                newLibVM.SetCallbackChangedData(OnResult);
                newLibVM.Initialize(b =>
                {
                    if (Wrapper.IsEmpty)
                    { // extra data is not stored yet, we have to save them now
                        Wrapper.LibData = newLibVM.ActualData;
                        CommitData();
                    }

                    // Assigned only after an empty wrapper has been filled and committed, so a
                    // LibItem read never sees a VM whose data has not been stored.
                    myLibVM = newLibVM;
                    return;
                }, Wrapper.LibData);
            }
        }

        void OnResult(LibItemData d)
        {
            // The flag is read and cleared first, so exactly one callback is skipped per refresh.
            bool b = bRefresh;
            bRefresh = false;

            if (!b)
            {
                Wrapper.LibData = d;
                bUserEdit = true;
                // With a correction list and a recorder, the recorder may adjust the data first;
                // the commit and the save then run inside its callback.
                if (RecorderCorrectList != null && myRecorder != null)
                {
                    if (myRecorder != null)
                        myRecorder.Open(myRecorderID);
                    myRecorder.CorrectData(myRecorderID, RecorderCorrectList, (bCorrected) =>
                    {
                        if (bCorrected)
                            bUserEdit = false;
                        CommitData();
                        if (myRecorder != null)
                            myRecorder.Save();
                    });
                }
                else
                    CommitData();
            }
        }
        #endregion

    }
}
