/*
 * Maps the component with GUID UpgradeFrom to a new instance of UpgradeTo, passing the swap to
 * UpgradeHelper, which expects both the old and new component to be switcher components.
 */
using Grasshopper.Kernel;
using System;

namespace GrasshopperRfem6WsComponent.GH_Components.Upgrade.UpgradeObjects
{
    public class Component_Member_Upgrader : IGH_UpgradeObject
    {
        public DateTime Version { get => new DateTime(2024, 08, 22, 12, 34, 56); }
        public Guid UpgradeFrom { get => new Guid("695c322f-2b34-4f94-95a2-9d6ec8f46448"); }
        public Guid UpgradeTo { get => new Guid("695c322f-2b34-4f94-95a2-0ce03c37495e"); }

        public IGH_DocumentObject Upgrade(IGH_DocumentObject target, GH_Document document)
        {
            return UpgradeHelper.Upgrade(target, UpgradeTo, document);
        }
    }
}
