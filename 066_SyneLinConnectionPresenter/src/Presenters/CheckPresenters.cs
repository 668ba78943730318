using System;
using System.Windows.Media;
using CI.DataModel;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter.Presenters
{
	/// <summary>The check result of one item (plate, concrete block, bolt, anchor or weld): its unit check.</summary>
	public class SimpleResultVM : IModelItem
	{
		public SimpleResultVM(object subject, double unitCheck)
		{
			Subject = subject;
			UnitCheck = unitCheck;
		}

		/// <summary>The checked item.</summary>
		public object Subject { get; }

		/// <summary>The check value: 1 is the limit.</summary>
		public double UnitCheck { get; }

		/// <summary>Green for an item that passes (unit check up to 1), red for one that fails.</summary>
		public Color CheckColor => UnitCheck <= 1.0 ? Colors.Green : Colors.Red;

		public Guid ContainerID => Guid.Empty;

		public int Id { get; set; }

		public string Name { get; set; }

		/// <summary>A view model is held in no storage, so there is nobody to record the change with.</summary>
		public void Modify()
		{
		}

		/// <summary>A view model is held in no storage, so there is nobody to tell.</summary>
		public void NotifyAllChanges()
		{
		}
	}

	/// <summary>Draws a checked plate in the colour of its check.</summary>
	public class SimplePlateCheckPresenter : PlatePresenter
	{
		private readonly SimpleResultVM result;

		public SimplePlateCheckPresenter(IConnectionPresenterSetup setup, SimpleResultVM result) : base(setup, result.Subject as IPlate, true)
		{
			this.result = result;
		}

		public override Color Color => result.CheckColor;
	}

	/// <summary>Draws a checked concrete block in the colour of its check.</summary>
	public class SimpleConcreteBlockCheckPresenter : SimplePlateCheckPresenter
	{
		public SimpleConcreteBlockCheckPresenter(IConnectionPresenterSetup setup, SimpleResultVM result) : base(setup, result)
		{
		}
	}

	/// <summary>Draws a checked bolt in the colour of its check.</summary>
	public class SimpleBoltCheckPresenter : BoltPresenter
	{
		private readonly SimpleResultVM result;

		public SimpleBoltCheckPresenter(IConnectionPresenterSetup setup, SimpleResultVM result) : base(setup, result.Subject as BoltVM)
		{
			this.result = result;
		}

		public override Color Color => result.CheckColor;
	}

	/// <summary>Draws a checked anchor in the colour of its check.</summary>
	public class SimpleAnchorCheckPresenter : AnchorPresenter
	{
		private readonly SimpleResultVM result;

		public SimpleAnchorCheckPresenter(IConnectionPresenterSetup setup, SimpleResultVM result) : base(setup, result.Subject as AnchorVM)
		{
			this.result = result;
		}

		public override Color Color => result.CheckColor;
	}

	/// <summary>Draws a checked weld in the colour of its check.</summary>
	public class SimpleWeldCheckPresenter : WeldPresenter
	{
		private readonly SimpleResultVM result;

		public SimpleWeldCheckPresenter(IConnectionPresenterSetup setup, SimpleResultVM result) : base(setup, result.Subject as IWeld, false)
		{
			this.result = result;
		}

		public override Color Color => result.CheckColor;
	}
}
