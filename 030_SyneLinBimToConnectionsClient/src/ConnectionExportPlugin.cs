/*
 * A plugin controller that connects the connection export view model to the host's plugin
 * framework. The constructor copies the host's IWsPipe, when one is registered, and its
 * IItemSelectionsManager into the plugin's own container. InitializeHeaderTasks sets the caption,
 * the tool tip and one list-layout task, and registers ConnectionExportDal as the
 * IConnectionExportDal there. Entering, leaving and item filtering are forwarded to
 * myVMController.
 */
using SyneLin.BimToConnections.Service;
using SyneLin.WsBasicTypes;
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using SyneLin.Common.PlugIn.AdapterUI;
using SyneLin.PlugIn.Framework;
using PrideZa.IoC;
using System;
using System.Collections.Generic;

namespace SyneLin.BimToConnections.Client
{
	public class ConnectionExportPlugin : PlugInControllerWithAdapterUI<ConnectionExportVM>
	{
		public ConnectionExportPlugin(IIdeaContainer parent)
			:base(parent)
        {
			if (parent.IsRegistered<IWsPipe>())
            {
                var pipeline = parent.Resolve<IWsPipe>();
                // Shares the host's pipe instance, so ConnectionExportDal, whose constructor takes
                // an IWsPipe, can be resolved from PluginContainer.
                PluginContainer.RegisterInstance(pipeline, PlugInControllerBase.LFTmanager(true));
            }

			// Unlike the pipe, the selections manager is resolved without first checking that it
			// is registered.
			var itemSelections = parent.Resolve<IItemSelectionsManager>();
			PluginContainer.RegisterInstance(itemSelections, PlugInControllerBase.LFTmanager(true));
			AdapterId = PluginAdapterID.BimService.ToString();
		}

		public override void FilterItemsApplicable(IEnumerable<ModelItemIdentifier> items, Action<IEnumerable<ModelItemIdentifier>> callback)
		{
			// If the view model controller does not exist yet, the callback is never invoked.
			if (myVMController != null)
			{
				myVMController.FilterItemsApplicable(items, callback);
			}
		}

		protected override void InitializeHeaderTasks()
		{
			myName = Properties.Resources.ConPluginHeaderCaption;
			myToolTip = Properties.Resources.ConPluginHeaderTT;
			myTasks.Add(new PlugInTaskBase()
			{
				ID = ConnectionExportTasks.ConnectionList.ToString(),
				Text = Properties.Resources.JointsCaption,
				ToolTip = Properties.Resources.JointsCaptionTT,
				Layout = TypeLayout.List
			});

			PluginContainer.RegisterType<IConnectionExportDal, ConnectionExportDal>();
		}

		protected override void ChangeActualTask(IPlugInTask oldTask, IPlugInTask newTask, Action<bool> callback)
		{
			base.ChangeActualTask(oldTask, newTask, callback);
		}

		protected override void EnterPlugIn(bool first, IPlugInTask newTask, Action<bool> callback)
		{
			// EnterPlugin on the view model runs only after the base has finished entering, and
			// before the caller's callback receives the base's result.
			base.EnterPlugIn(first, newTask, (b)
				=>
			{
				myVMController.EnterPlugin();
				callback?.Invoke(b);
			});
		}

		protected override void LeavePlugIn(IPlugInTask oldTask, Action<bool> callback)
		{
			// The view model leaves before the base does its own leave handling.
			if(myVMController != null)
            {
				myVMController.LeavePlugin();
            }
			
			base.LeavePlugIn(oldTask, callback);
		}
	}
}
