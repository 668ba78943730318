/*
 * Maps the component whose GUID is UpgradeFrom to a new instance of UpgradeTo, with Upgrade
 * handing the swap to UpgradeHelper, which needs both to be switcher components.
 */
using Grasshopper.Kernel;
using System;

namespace GrasshopperRfem6WsComponent.GH_Components.Upgrade.UpgradeObjects
{
    public class Component_CrossSection_Upgrader : IGH_UpgradeObject
    {
        public DateTime Version { get => new DateTime(2024, 08, 22, 12, 34, 56); }
        public Guid UpgradeFrom { get => new Guid("bb64c1cd-30a3-4294-82ad-7e7c9d9b8965"); }
        public Guid UpgradeTo { get => new Guid("bb64c1cd-30a3-4294-82ad-e39dbc12a300"); }

        public IGH_DocumentObject Upgrade(IGH_DocumentObject target, GH_Document document)
        {
            return UpgradeHelper.Upgrade(target, UpgradeTo, document);
        }
    }
}
