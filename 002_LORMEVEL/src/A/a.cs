using System.Drawing;

namespace A
{
	/// <summary>
	/// Hidden image resources (blank: the art is not part of the source). Each member returns a blank placeholder.
	/// </summary>
	internal static class a
	{
		internal static Icon e() { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); }
		internal static object B() { return new Bitmap(16, 16); }
		internal static object C() { return new Bitmap(16, 16); }
		internal static object b() { return new Bitmap(16, 16); }
		internal static object D() { return new Bitmap(16, 16); }
		internal static object E() { return new Bitmap(16, 16); }
		internal static object f() { return new Bitmap(16, 16); }
		internal static object d() { return new Bitmap(16, 16); }
		internal static object G() { return new Bitmap(16, 16); }
		internal static Image F() { return new Bitmap(16, 16); }
	}
}
