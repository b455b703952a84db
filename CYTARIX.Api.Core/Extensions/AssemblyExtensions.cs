using System;
using System.Reflection;

namespace CYTARIX.Api.Core.Extensions
{
	/// <summary>
	/// Assembly extension to retrieve not-that-handy data.
	/// </summary>
	public static class AssemblyExtensions
	{
		/// <summary>
		/// Get the recognizable and more user friendly version of the assembly.
		/// </summary>
		/// <param name="assembly">The assembly to extract the information from.</param>
		/// <returns>Version in string format.</returns>
		public static string GetFriendlyNameAndVersion(this Assembly assembly)
		{
			var fileName = assembly.ManifestModule.Name;
			// Every ".dll" in the name is removed, not only a trailing one.
			fileName = fileName.Replace(".dll", string.Empty);

			return $"{fileName} {assembly.GetName().Version}";
		}
	}
}
