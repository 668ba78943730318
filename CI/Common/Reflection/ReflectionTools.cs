using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace CI.Common.Reflection
{
	/// <summary>
	/// Finds assemblies that a module uses only by name, without a reference to them.
	/// </summary>
	public static class ReflectionTools
	{
		/// <summary>
		/// The assembly of the file <paramref name="fileName"/> (".dll" is added when the name does
		/// not end in ".dll" or ".exe"): the one already loaded under that name, or else the file of
		/// that name beside the application. Throws <see cref="FileNotFoundException"/> when there is
		/// no such file.
		/// </summary>
		public static Assembly LoadAssemblyByFileName(string fileName)
		{
			bool hasExtension = fileName.EndsWith(".dll", StringComparison.OrdinalIgnoreCase)
				|| fileName.EndsWith(".exe", StringComparison.OrdinalIgnoreCase);
			string file = hasExtension ? fileName : fileName + ".dll";
			string name = Path.GetFileName(hasExtension ? fileName.Substring(0, fileName.Length - 4) : fileName);
			Assembly loaded = AppDomain.CurrentDomain.GetAssemblies()
				.FirstOrDefault(a => string.Equals(a.GetName().Name, name, StringComparison.OrdinalIgnoreCase));
			if (loaded != null)
			{
				return loaded;
			}

			string path = Path.IsPathRooted(file) ? file : Path.Combine(AppContext.BaseDirectory, file);
			return Assembly.LoadFrom(path);
		}
	}
}
