/*
 * Exposes the DataContext as the control's model and relays commit and cancel to it: Commit has a
 * relaxation-table view model save its state and returns that result, and Cancel has it reload
 * from its data.
 */
using System;
using System.Windows;
using CI.UI.Common;
using CI.UI.Common.Controls;
using SyneLin.MprlClient.ViewModel;

namespace SyneLin.MprlView.CustomViews;

/// <summary>
/// Interaction logic for MprlRelaxationTableEc2Control.xaml
/// </summary>
public partial class MprlRelaxationTableEc2Control : ObjectPresentationControl, IViewModel
{
	public MprlRelaxationTableEc2Control()
	{
		InitializeComponent();

		// Change DataContext action
		DataContextChanged += OnDataContextChanged;
	}

	public bool Commit()
	{
		if (DataContext is MprlRelaxationTableEc2VM viewmodel)
		{
			return viewmodel.SaveToData();
		}

		// Any other DataContext, including null, counts as a successful commit.
		return true;
	}

	public void Cancel()
	{
		if (DataContext is MprlRelaxationTableEc2VM viewmodel)
		{
			viewmodel.LoadFromData();
		}
	}

	public object Model
	{
		get { return DataContext; }
		set { DataContext = value; }
	}
	void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
	{
	}

	private void OnRatioInserted(object sender, EventArgs e)
	{
	}

	private void OnDeltaInserted(object sender, EventArgs e)
	{
	}
}
