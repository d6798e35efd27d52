using System.Drawing;

namespace Arch.Controls.Properties
{
	/// <summary>
	/// Arch.Controls の画像 (空の仮画像)
	/// </summary>
	internal static class Resources
	{
		internal static Bitmap arrow_n { get { return new Bitmap(24, 24); } }
	}
}
