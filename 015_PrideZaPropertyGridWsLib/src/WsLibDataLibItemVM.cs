using SyneLin.Common;
using SyneLin.WsLib;
using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;

namespace PrideZa.PropertyGrid.WsLib
{
    /// <summary>
    /// Base class for view model 
    /// </summary>
    public class WsLibDataLibItemVM : WsLibItemVM
    {
        Action<LibItemData> myOnResult;

        /// <summary>
        /// Set callback for changed data
        /// </summary>
        /// <param name="callback">callback to call if data have been changed</param>
        public void SetCallbackChangedData(Action<LibItemData> callback)
        {
            // This replaces any callback given to the constructor.
            myOnResult = callback;
        }        

        /// <summary>
        /// The item id travels to the base as a binary-serialized GuidParam, not as a raw Guid.
        /// </summary>
        public WsLibDataLibItemVM(IDalLibModel dalLib, Guid id, IDictionary<int,IUnitData> units, IPropertyGridCreator pgCreator, IPGNumberStepsService numberStepsService, Action<LibItemData> onResult = null) : base(dalLib, pgCreator, DataSerializer<GuidParam>.WriteBIN(new GuidParam() { Value = id }), units, numberStepsService)
        {
            myIsDrawing = false;
            myOnResult = onResult;
        }

        public override void OnChangedActualData(LibItemData newData)
        {
            // Data changes are forwarded only when a callback is set, and are otherwise dropped.
            if (myOnResult != null)
                myOnResult(newData);
        }
    }
}
