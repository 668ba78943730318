/*
 * Import validator with the same two checks as the geometry sync validator, whole-model and merged
 * design members. Each check returns a BimImportValidationResult instead of the pass/fail result
 * interface.
 */
using System.Collections.Generic;
using CI.StructModel;
using PrideZa.Plugin;
using PrideZa.Store.States;

namespace PrideZa.Store.Validators;

public interface IBimImportValidator
{
	BimImportValidationResult Validate(IList<SelectedItem> items2sync, List<ModelBIM> modelBIMs, IStructuralModel structuralModel);
	BimImportValidationResult ValidateMergedDesignMembers(IList<SelectedItem> items2sync, List<ModelBIM> modelBIMs, IStructuralModel structuralModel);
}
