/*
 * Holds one tool's display title and file name read from the ini file.
 */
namespace LORMEVEL
{
	public class ToolModel
	{
		public string Title;
		public string FileName;
	}
}
