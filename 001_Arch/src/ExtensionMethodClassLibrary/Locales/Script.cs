using System.Text;

namespace ExtensionMethodClassLibrary.Locales
{
	/// <summary>
	/// Hidden string table (blank: its data is not part of the source). Only the members that are called.
	/// </summary>
	internal class Script
	{
		internal static class ls
		{
			internal static byte[] air = new byte[0];
			internal static string[] ais = new string[1];

			static string ReadString(int index, int offset, int length)
			{
				var value = Encoding.UTF8.GetString(air, offset, length);
				ais[index] = value;
				return value;
			}

			public static string EncodeWrite() { return ais[0] ?? ReadString(0, 0, 0); }
		}
	}
}
