/*
 * Maps the component with GUID UpgradeFrom to a new instance of UpgradeTo, with Upgrade handing
 * the swap to UpgradeHelper, which requires both to be switcher components.
 */
using Grasshopper.Kernel;
using System;

namespace GrasshopperRfem6WsComponent.GH_Components.Upgrade.UpgradeObjects
{
    public class Component_MemberHinge_Upgrader : IGH_UpgradeObject
    {
        public DateTime Version { get => new DateTime(2024, 08, 22, 12, 34, 56); }
        public Guid UpgradeFrom { get => new Guid("8d1d4481-8795-40fd-ab59-efe319f3b31c"); }
        public Guid UpgradeTo { get => new Guid("8d1d4481-8795-40fd-ab59-3420ce72835c"); }

        public IGH_DocumentObject Upgrade(IGH_DocumentObject target, GH_Document document)
        {
            return UpgradeHelper.Upgrade(target, UpgradeTo, document);
        }
    }
}
