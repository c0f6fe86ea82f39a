using TELTATRO.AppKit;
using TELTATRO.CatapultMdiEditorApi;

namespace TELTATRO.LogFileViewerKit
{
	/// <summary>
	/// Command that opens the file named in the selected row of a warning or error grid.
	/// </summary>
	public class FileOpenFileWarningCommand : Command
	{
		public FileOpenFileWarningCommand(CustomDataGridView grid) : base(StringResources.Get(5, "Open File"))
		{
			Grid = grid;
		}

		/// <summary>
		/// The grid whose selected row names the file.
		/// </summary>
		public CustomDataGridView Grid { get; }
	}
}
