using TELTATRO.CoreKit;

namespace TELTATRO.LogFileViewerKit
{
	/// <summary>
	/// Abstract base class to allow easy referencing of string catalog texts.
	/// </summary>
	internal abstract class StringResources : StringManager
	{
		/// <summary>
		/// Only the static members are used; the protected constructor allows derivation but no
		/// direct instance.
		/// </summary>
		protected StringResources() : base() {}

		/// <summary>
		/// Given the specifed id, return the appropriate string from
		/// the string catalog for the specified type.
		/// </summary>
		/// <param name="id">The string catalog id of the requested string.</param>
		/// <param name="s">The default string if either string catalog or id not found.</param>
		/// <returns>The requested string.</returns>
		new public static string Get(int id, string s)
		{
			// The default text is returned when the catalog or the id is missing, so callers
			// always get a usable string.
			return StringManager.Get(typeof(StringResources), id, s);
		}

		/// <summary>
		/// Given the specifed StringList and id, return the appropriate string
		/// from the corresponding string catalog for the specified type.
		/// </summary>
		/// <param name="langs">StringList override for specifying language.</param>
		/// <param name="id">The string catalog id of the requested string.</param>
		/// <param name="s">The default string if either string catalog or id not found.</param>
		/// <returns>The requested string.</returns>
		new public static string Get(StringList langs, int id, string s)
		{
			return StringManager.Get(langs, typeof(StringResources), id, s);
		}

		/// <summary>
		/// Given the specifed id, return the appropriate string from
		/// the string catalog for the specified type. This method should
		/// only be able to return suitable 'SL' strings.
		/// </summary>
		/// <param name="id">The string catalog id of the requested string.</param>
		/// <param name="s">The default string if either string catalog or id not found.</param>
		/// <returns>The requested string.</returns>
		new public static string GetSL(int id, string s)
		{
			return StringManager.GetSL(typeof(StringResources), id, s);
		}
	}
}
