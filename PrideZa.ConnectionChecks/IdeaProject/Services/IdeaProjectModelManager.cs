using System;
using ConModeler.Data;
using PrideZa.ConnectionChecks.IdeaProject.Models;
using PrideZa.ConnectionChecks.Models;

namespace PrideZa.ConnectionChecks.IdeaProject.Services
{
	/// <summary>
	/// Makes project models from project data through its factory. The project's name is the one given; the data's
	/// header takes it when it has none of its own.
	/// </summary>
	public class IdeaProjectModelManager
	{
		private readonly IIdeaProjectModelFactory factory;

		public IdeaProjectModelManager(IIdeaProjectModelFactory factory)
		{
			this.factory = factory ?? throw new ArgumentNullException(nameof(factory));
		}

		public IIdeaProjectModel CreateModel(string name, ConDataContract dataContract)
		{
			ArgumentNullException.ThrowIfNull(dataContract);
			if (string.IsNullOrEmpty(dataContract.ProjectInfo.Name))
			{
				dataContract.ProjectInfo.Name = name;
			}

			return factory.Create(name, dataContract);
		}
	}
}
