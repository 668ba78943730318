/*
 * Base view model that lazily creates a library item view model of type VM for the wrapped library
 * data and writes the item's edits back into the wrapper. Reading LibItem builds the VM by
 * reflection and seeds it with Wrapper.LibData; if the wrapper is empty, it takes the VM's data
 * and commits it. Changes reported by the VM arrive in OnResult, which stores them and commits,
 * going through the recorder's CorrectData when a correction list and a recorder are set.
 * CommitData wraps the wrapper update in an undo/redo transaction when one is available, and opens
 * and saves the recorder around it. GoRefresh pushes wrapper data into the VM and sets a flag so
 * that the echoed callback is ignored.
 */
using System;
using System.Collections.Generic;
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using SyneLin.Common.UndoRedo;
using SyneLin.WsBase;
using SyneLin.WsLib;
using SyneLin.WsLib.PlugIn;
using PrideZa.IoC;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	/// <summary>
	/// Base class for library item View Model
	/// </summary>
	/// <typeparam name="T">Library data WrapperBase</typeparam>
	/// <typeparam name="VM">LibItemVM</typeparam>
	public abstract class BaseWsLibDataVM2<T, VM> : DiViewModel<WsLibDataWr<T>>
		where T : WsLibData, new()
		where VM : WsLibDataLibItemVM
	{
		protected VM myLibVM;
		/// <summary>
		/// Set by GoRefresh so that the next OnResult call, caused by RewriteData, is ignored
		/// instead of being written back.
		/// </summary>
		private bool bRefresh;
		/// <summary>
		/// Set only through RecorderTransectionID, and it stays null when no IWrDataRecorder is
		/// registered, so CommitData and OnResult then skip recording.
		/// </summary>
		private IWrDataRecorder myRecorder;
		private string myRecorderID;

		public virtual IDalLibModel DalLib { get; set; }

		public string RecorderTransectionID
		{
			get { return myRecorderID; }
			set
			{
				// When no recorder is registered the value is dropped, and the getter keeps
				// returning the previous ID.
				if (Container.IsRegistered<IWrDataRecorder>())
				{
					myRecorderID = value;
					myRecorder = Container.Resolve<IWrDataRecorder>();
				}
			}
		}

		/// <summary>
		/// Corrections passed to the recorder in OnResult; when null, changes are committed
		/// directly.
		/// </summary>
		public List<Tuple<string, int>> RecorderCorrectList { get; set; }

		public BaseWsLibDataVM2(IIdeaContainer container, IDiWrapper dataInput)
			: base(container, dataInput)
		{
			RecorderCorrectList = null;
		}

		public override void AfterDelete()
		{
			if (myLibVM != null)
			{
				myLibVM.Dispose();
				myLibVM = null;
			}
		}

		private void InitializeLibItem()
		{
			if (myLibVM == null)
			{
				IPropertyGridCreator pgCreator = Container.Resolve<IPropertyGridCreator>();
				IPGNumberStepsService numberSteps = Container.Resolve<IPGNumberStepsService>();

				// Reflection needs VM to have a public constructor that takes these six arguments
				// in this order; the last one is passed as null.
				VM newLibVM = (VM)Activator.CreateInstance(typeof(VM), DalLib, Wrapper.TypeId, Wrapper.Unit, pgCreator, numberSteps, null);
				LibItem_BeforeInitialization(newLibVM);
				newLibVM.SetCallbackChangedData(OnResult);
				// myLibVM is assigned only inside this callback, so LibItem returns null until
				// Initialize calls it.
				newLibVM.Initialize(b =>
				{
					// An empty wrapper takes the VM's initial data and commits it, so the model
					// holds it as well.
					if (Wrapper.IsEmpty)
					{
						Wrapper.LibData = newLibVM.ActualData;
						CommitData();
					}

					myLibVM = newLibVM;
				}, Wrapper.LibData);
			}
		}
		/// <summary>
		/// Lets subclasses configure the VM after construction, before the change callback is set
		/// and Initialize runs.
		/// </summary>
		protected virtual void LibItem_BeforeInitialization(VM libItem)
		{
		}

		public void CloseLibItem()
		{
			if (myLibVM != null)
			{
				myLibVM.Dispose();
				myLibVM = null;
			}
		}

		public VM LibItem
		{
			get
			{
				InitializeLibItem();
				return myLibVM;
			}
		}

		private void OnResult(LibItemData d)
		{
			bool bOldRefresh = bRefresh;
			bRefresh = false;
			if (!bOldRefresh)
			{
				Wrapper.LibData = d;

				if (RecorderCorrectList != null && myRecorder != null)
				{
					if (myRecorder != null)
						myRecorder.Open(myRecorderID);

					// The commit and recorder save happen in the completion callback of
					// CorrectData.
					myRecorder.CorrectData(myRecorderID, RecorderCorrectList, b =>
					{
						CommitData();
						if (myRecorder != null)
							myRecorder.Save();
					});
				}
				else
					CommitData();
			}
		}

		private void CommitData()
		{
			ITransactionalUrService transaction = Container?.TryResolve<IUrService>() as ITransactionalUrService;
			Guid? transactionId = transaction?.BeginTransaction(string.Concat("Change data of the ", typeof(T).Name, ", ", typeof(VM).Name));

			// Records whether the recorder was already open, for example by OnResult, so that only
			// a session opened here is saved here.
			bool bOpened = false;
			if (myRecorder != null)
			{
				if (myRecorder.IsOpened)
					bOpened = true;
				if (!bOpened)
					myRecorder.Open(myRecorderID);
			}

			Wrapper.CanUpdate();

			if (myRecorder != null)
			{
				if (!bOpened)
					myRecorder.Save();
			}

			OnPropertyGridChanged();
			if (transaction == null)
				return;
			
			transaction.CommitTransaction(transactionId.Value);
		}

		/// <summary>
		/// On PropertyGrid Data Changed
		/// </summary>
		protected virtual void OnPropertyGridChanged()
		{
		}

		public void GoRefresh()
		{
			if (myLibVM == null)
				return;
			
			bRefresh = true;
			myLibVM.RewriteData(Wrapper.LibData, null);
		}
	}
}
