/*
 * Checks the items selected for sync against newly supplied BIM models and the current structural
 * model, then returns a result with a message.
 */
using System.Collections.Generic;
using PrideZa.Plugin;
using PrideZa.Store.States;
using CI.StructModel;

namespace PrideZa.Store.Validators;

public interface IBimEntitySyncValidator
{
	public IBimEntitySyncValidatorResult Validate(IList<SelectedItem> items2sync, IList<ModelBIM> newBimModels, IStructuralModel currentStructuralModel);
}
