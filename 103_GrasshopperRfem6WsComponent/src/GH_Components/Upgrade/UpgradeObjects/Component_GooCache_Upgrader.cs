/*
 * Maps GooCache_Component_OBSOLETE, whose ComponentGuid equals UpgradeFrom, to a new instance of
 * UpgradeTo; Upgrade hands the whole swap, wiring included, to UpgradeHelper.
 */
using Grasshopper.Kernel;
using System;

namespace GrasshopperRfem6WsComponent.GH_Components.Upgrade.UpgradeObjects
{
    public class Component_GooCache_Upgrader : IGH_UpgradeObject
    {
        public DateTime Version { get => new DateTime(2024, 08, 22, 12, 34, 56); }
        public Guid UpgradeFrom { get => new Guid("bde2fd24-9b03-4293-b748-483d212dcea1"); }
        public Guid UpgradeTo { get => new Guid("bde2fd24-9b03-4293-b748-1d49bcaec6e2"); }

        public IGH_DocumentObject Upgrade(IGH_DocumentObject target, GH_Document document)
        {
            return UpgradeHelper.Upgrade(target, UpgradeTo, document);
        }
    }
}
