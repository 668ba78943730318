using System.Collections.Generic;


namespace PrideZa.BimImporter.Extensions
{
	public static class ProjectExtensions
	{
		/// <summary>The id of the object with this id in the BIM API, 0 when it has none.</summary>
		public static int GetIomIdOrZero(this IProject project, string objectId)
		{
			try
			{
				return project.GetIomId(objectId);
			}
			catch (KeyNotFoundException)
			{
				return 0;
			}
		}
	}
}
