using PrideZa.BimApi;
using PrideZa.BimApiLink.Importers;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin.Importers
{
	/// <summary>
	/// An importer of objects of the Advance Steel model, known by text ids; it reads the model through
	/// <see cref="Model"/> and asks for the objects it refers to with Get.
	/// </summary>
	internal abstract class BaseImporter<T> : StringIdentifierImporter<T>
		where T : IIdeaObject
	{
		protected BaseImporter(AsKernelAccess model)
		{
			Model = model;
		}

		protected AsKernelAccess Model { get; }
	}
}
