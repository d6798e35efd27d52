/*
 * Shared singleton whose CurrentDir is the executable's startup folder.
 */
using System.Windows.Forms;

namespace FileCollectionTool
{
	public class Global
	{
		public static Global Instance = new Global();

		public string CurrentDir => Application.StartupPath;

		public Global()
		{
		}
	}
}
