/*
 * Client-side data access for the connection export service, reached through an IWsPipe. Most
 * calls go through DoWithResolvedInterface, where one lambda calls the resolved IConnectionExport
 * and a second receives its return value and passes it to the caller's callback.
 * MyConnectionExportData is set by Open when the service returns data and cleared by Close.
 * Nothing else in this class assigns it.
 */
using SyneLin.BimToConnections.Data;
using SyneLin.Common;
using SyneLin.WsLib;
using SyneLin.BimToConnections.Service;
using SyneLin.BimToConnections.Service.Data;
using CI.SceneDrw2D;
using System;
using System.Collections.Generic;
using SyneLin.Common.PlugIn;
using System.Threading.Tasks;

namespace SyneLin.BimToConnections.Client
{
    public class ConnectionExportDal : DalWsDataRecorder<IConnectionExport, TypeTable>, IConnectionExportDal
    {
        public ConnectionExportData MyConnectionExportData { get; private set; }

        public ConnectionExportDal(IWsPipe service)
            : base(service)
        {
   
        }
        
        public void Open(Action<bool> callback)
        {
            myService.DoWithResolvedInterface((i) =>
           {
               return i.OpenData();
           }, (ret) =>
           {
               // A null result from OpenData counts as failure and leaves any earlier
               // MyConnectionExportData in place.
               bool result = (ret != null);
               if (result)
               {
                   MyConnectionExportData = ret;
               }

               callback?.Invoke(result);
           });
        }

        public void Close(Action<bool> callback)
        {
            // Closing makes no service call and always reports success.
            MyConnectionExportData = null;
            callback?.Invoke(true);
        }

        public void GetConnectionList(Action<ConnectionDescriptonDictMessenger> callback)
        {
            myService.DoWithResolvedInterface((i) =>
          {
              return i.GetConnectionList();
          }, (ret) =>
          {
              callback?.Invoke(ret);
          });
        }

        public void GetTopologyCode(int nodeId, Action<ulong> callback)
        {
            myService.DoWithResolvedInterface((i) =>
           {
               // The node id is wrapped in an IntParam for the service, and the callback receives
               // the unwrapped ulong.
               return i.GetTopologyCode(new IntParam { Value = nodeId});
            }, (ret) =>
            {
                callback?.Invoke(ret.Value);
            });
        }

        public void GetResultsTo_csv(List<int> selectedNodes, Action<byte[]> callback)
        {
            myService.DoWithResolvedInterface((i) =>
            {
                return i.GetResultsTo_csv(selectedNodes);
            }, (ret) =>
            {
                callback?.Invoke(ret);
            });
        }

        /// <summary>
        /// Here the interface is resolved and awaited directly instead of going through
        /// DoWithResolvedInterface. The callback runs only after the await, with the bytes the
        /// service returned.
        /// </summary>
        public async Task GetConnectionProjectAsync(List<int> selectedNodes, Action<byte[]> callback)
        {
            var result = await myService.ResolveInterface<IConnectionExport>().GetConnectionProjectAsync(selectedNodes);
            callback?.Invoke(result);
        }

        public void GetScene2D(Action<Scene2D> callback)
        {
            // Uses the single-lambda form, so the callback is invoked inside the lambda that runs
            // against the resolved interface rather than from a separate result handler.
            myService.DoWithResolvedInterface((i) =>
            {
                var ret = i.MemberScene2D();
                callback?.Invoke(ret);
            });
        }

        /// <summary>
        /// Sends the candidate items to the service and passes the list it returns back to the
        /// caller.
        /// </summary>
        internal void FilterItemsApplicable(List<ModelItemIdentifier> list, Action<List<ModelItemIdentifier>> callback)
        {
            myService.DoWithResolvedInterface((i) => {
                return i.FilterItemsApplicable(list);
            }, (ret) =>
            {
                callback?.Invoke(ret);
            });
        }
    }
}
