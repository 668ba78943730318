/*
 * Adds a second check for merged design members. It takes the same kinds of input as Validate, but
 * the BIM models must come as a List.
 */
using System.Collections.Generic;
using PrideZa.Plugin;
using PrideZa.Store.States;
using CI.StructModel;

namespace PrideZa.Store.Validators;

public interface IBimGeometrySyncValidator : IBimEntitySyncValidator
{
	public IBimEntitySyncValidatorResult ValidateMergedDesignMembers(IList<SelectedItem> items2sync, List<ModelBIM> modelBIMs, IStructuralModel structuralModel);
}
