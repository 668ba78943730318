/*
 * Builds a new-model Project by converting every connection of a legacy project model in turn. For
 * each connection ID, the supplied service creates a per-connection data model from the legacy
 * model. That model's data contract then goes to a fresh ConnectionConverter that shares the four
 * providers held here. The converted connections are returned in the order they were read.
 */
namespace PrideZa.DataModel.Converters.Connection.DataContract;

using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.ConnectionChecks.Models;
using PrideZa.ConnectionChecks.Service;
using PrideZa.DataModel.Collections;

internal class ProjectConverter : IProjectConverter
{
	private IModelCrossSectionProvider mCrossSectionProvider;

	private IModelMaterialProvider mMaterialProvider;

	private IModelFastenerProvider mFastenerProvider;

	private IModelMemberMapProvider mMemberMapProvider;

	public ProjectConverter(IModelCrossSectionProvider crossSectionProvider, IModelMaterialProvider materialProvider, IModelFastenerProvider fastenerProvider, IModelMemberMapProvider memberMapProvider)
	{
		mCrossSectionProvider = crossSectionProvider;
		mMaterialProvider = materialProvider;
		mFastenerProvider = fastenerProvider;
		mMemberMapProvider = memberMapProvider;
	}

	public PrideZa.DataModel.Connection.Project Convert(IIdeaProjectModel oldModel, IConnectionDataModelService connectionDataModelService)
	{
		// This is a lazy query over the connection headers, enumerated once by the loop below, so
		// the output order follows the order of the dictionary's Values.
		IEnumerable<Guid> enumerable = oldModel.DataContract.Connections.Values.Select((ConModeler.Data.ConnData c) => c.Header.ConnectionID);
		List<PrideZa.DataModel.Connection.Connection> list = new List<PrideZa.DataModel.Connection.Connection>();
		foreach (Guid item in enumerable)
		{
			// A new converter is created for each connection; only the four providers are shared
			// between them.
			ConnectionConverter converter = new ConnectionConverter(mCrossSectionProvider, mMaterialProvider, mFastenerProvider, mMemberMapProvider);
			PrideZa.Models.Connection.IConnectionDataModel model = connectionDataModelService.CreateConnectionDataModel(item, oldModel);
			list.Add(converter.Convert(model.DataContract));
		}
		// The list becomes an entity list, and the project name is left empty instead of being
		// taken from the legacy model.
		return new PrideZa.DataModel.Connection.Project
		{
			Connections = list.ToEntityList(),
			Name = string.Empty
		};
	}
}
