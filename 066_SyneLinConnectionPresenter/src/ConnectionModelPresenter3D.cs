/*
 * Connects a data model to a 3D viewport through a connection presenter manager built from the
 * given presenter setup. The manager's scene is added to the viewport in the constructor. When the
 * data model is created, bolt, load and support arrow, and check-bolt entities are registered on
 * the viewport, using palette settings from the setup, and only then does the base handler run.
 */
using CI.DataModel;
using CI.Presenter;
using System;
using CI.GraphicModel;
using SyneLin.ConnectionPresenter.Connection;
using CI.PresentationStrategy;

namespace SyneLin.ConnectionPresenter
{
	public class ConnectionModelPresenter3D : PresenterBase
	{
		private IPresenterManager presenterManager;
		private IConnectionPresenterSetup connectionPresentSetup;

		public ConnectionModelPresenter3D(IDataModel dataModel, IViewport viewport, IConnectionPresenterSetup connectionPresentSetup) : base(dataModel, viewport)
		{
			this.connectionPresentSetup = connectionPresentSetup;
			presenterManager = new ConnectionPresenterManager3D(this.connectionPresentSetup, Viewport);
			Viewport.Add(presenterManager.GetScene());
		}

		public IConnectionPresenterSetup ConnectionPresentSetup
		{
			get
			{
				return connectionPresentSetup;
			}

			private set
			{
				connectionPresentSetup = value;
			}
		}

		public override IPresenterManager GetPresenterManager()
		{
			return presenterManager;
		}

        protected override void OnDataModelCreated(object sender, EventArgs e)
        {
            BlockHelper.RegisterBoltEntities(Viewport, ConnectionPresentSetup.PaletteSetting.Bolts);
            BlockHelper.RegisterArrowEntities(Viewport, connectionPresentSetup.PaletteSetting.SteelLoad, connectionPresentSetup.PaletteSetting.SteelSupport);
			BlockHelper.RegisterCheckBoltEntities(Viewport);
            base.OnDataModelCreated(sender, e);
        }
    }
}
