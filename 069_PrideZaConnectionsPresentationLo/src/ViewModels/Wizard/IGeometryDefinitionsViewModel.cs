/*
 * Disposable view model that lays geometry definitions out as nested group rows, a single
 * predefined row and nested plain rows, plus one settable selected definition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard;

public interface IGeometryDefinitionsViewModel : INotifyPropertyChanged, IDisposable
{
	IEnumerable<IEnumerable<IGeometryDefinitionGroupViewModel>> GroupRows { get; }

	IEnumerable<IGeometryDefinitionViewModel> PredefinedRow { get; }

	IEnumerable<IEnumerable<IGeometryDefinitionViewModel>> Rows { get; }

	IGeometryDefinitionViewModel SelectedGeometryDefinition { get; set; }
}
