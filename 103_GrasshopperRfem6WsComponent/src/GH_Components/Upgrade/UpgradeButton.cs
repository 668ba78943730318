using Grasshopper.Kernel;
using Grasshopper.Kernel.Special;
using GrasshopperRfem6WsComponent.Properties;
using RhinoZennefenPlugin;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GrasshopperRfem6WsComponent.GH_Components.Upgrade
{
	public class UpgradeButton : GH_ButtonObject
	{
		public UpgradeButton()
			: base()
		{
			this.Name = "Update Zennefen components";
			this.NickName = "Update Zennefen components";
			this.Category = "Zennefen";
			this.SubCategory = "RFEM 6 main";
			this.Description = "Button for update Zennefen components.";
		}

		public override void AddedToDocument(GH_Document document)
		{
			base.AddedToDocument(document);
			// Runs the upgrade on a document ping, which happens outside the click handler.
			PingDocument += UpgradeButton_PingDocument;
		}

		public override bool IconCapableUI => true;

		protected override System.Drawing.Bitmap Icon => Resources.upgrade_button;

		private void UpgradeButton_PingDocument(IGH_DocumentObject sender, GH_PingDocumentEventArgs e)
		{
			// The ping fires on every document refresh, so the upgrade runs only while the button
			// is pressed.
			if (ButtonDown)
			{
				GH_Document doc = e.Document;

				// First look for which components are known and can be upgraded.
				List<Tuple<IGH_UpgradeObject, IGH_DocumentObject>> upgradeObjects = new List<Tuple<IGH_UpgradeObject, IGH_DocumentObject>>();
				// Collects upgraders first, so the object list is not changed while it is being
				// walked.
				foreach (IGH_DocumentObject o in doc.Objects)
				{
					IGH_UpgradeObject uo = Grasshopper.Instances.ComponentServer.FindUpgrader(o.ComponentGuid);
					if (uo != null)
					{
						upgradeObjects.Add(new Tuple<IGH_UpgradeObject, IGH_DocumentObject>(uo, o));
					}
				}

				// Upgrade objects using the internal methods
				// That way, if an upgrade fails, the error is logged instead of raising a "message box" exception.
				try
				{
					// One exception stops the remaining upgrades; it is logged instead of shown to
					// the user.
					upgradeObjects.ForEach(u => u.Item1.Upgrade(u.Item2, doc));

				}
				catch (Exception err)
				{
					Logger.Write(err.Message, LogLevel.Error);
				}

				// Marks the document changed and clears cached attributes and tables so the
				// replaced objects are rebuilt.
				doc.Modified();

				// Forcing source and preview dirty flags should not be necessary in the new
				// document structure, but should agree with the "fixed" code for
				// user trial/load components.
				doc.DestroyAttributeCache();
				doc.DestroyObjectTable();
			}
		}

		public override System.Guid ComponentGuid
		{
			// Saved documents identify this button by this GUID; changing it breaks existing
			// files.
			get { return new System.Guid("aaaaf52c-ca2a-4e66-af7e-33ec6ba72d97"); }
		}
	}
}
