/*
 * Maps RfemWs_Import_Component_OBSOLETE, whose ComponentGuid equals UpgradeFrom, to a new instance
 * of UpgradeTo; Upgrade hands the swap, including its Run input and outputs, to UpgradeHelper.
 */
using Grasshopper.Kernel;
using System;

namespace GrasshopperRfem6WsComponent.GH_Components.Upgrade.UpgradeObjects
{
    public class RfemWs_Import_Component_Upgrader : IGH_UpgradeObject
    {
        public DateTime Version { get => new DateTime(2024, 08, 22, 12, 34, 56); }
        public Guid UpgradeFrom { get => new Guid("efa2d9ff-7275-4c75-8fce-2d318d9f332b"); }
        public Guid UpgradeTo { get => new Guid("efa2d9ff-7275-4c75-8fce-9b82d94ba313"); }

        public IGH_DocumentObject Upgrade(IGH_DocumentObject target, GH_Document document)
        {
            return UpgradeHelper.Upgrade(target, UpgradeTo, document);
        }
    }
}
