/*
 * Serves 18 strings through a lazily filled cache: each DecodedText accessor returns its slot in
 * ais when non-null, otherwise calls ReadString, which decodes a byte range of air as UTF-8 and
 * stores the result in that slot.
 */
using System.Text;

namespace Localization
{
	/// <summary>
	/// Hidden string table (blank: its data is not part of the source). Only the members that are called;
	/// each reads an empty range of the blank byte store.
	/// </summary>
	internal static class StringTable
	{
		/// <summary>
		/// The shared byte store every ReadString call reads; offset plus length must stay within
		/// its bounds or GetString throws ArgumentOutOfRangeException.
		/// </summary>
		internal static byte[] air = new byte[0];
		/// <summary>
		/// One slot per accessor, indices 0 through 17; a null slot marks a string not yet read.
		/// </summary>
		internal static string[] ais = new string[18];

		/// <summary>
		/// Stores before returning, so the next call for the same index takes the cached string;
		/// two threads racing on one slot both decode and store equal text.
		/// </summary>
		static string ReadString(int index, int offset, int length)
		{
			var value = Encoding.UTF8.GetString(air, offset, length);
			ais[index] = value;
			return value;
		}

		public static string DecodedText61() { return ais[0] ?? ReadString(0, 0, 0); }
		public static string DecodedText81() { return ais[1] ?? ReadString(1, 0, 0); }
		public static string DecodedText523() { return ais[2] ?? ReadString(2, 0, 0); }
		public static string DecodedText524() { return ais[3] ?? ReadString(3, 0, 0); }
		public static string DecodedText525() { return ais[4] ?? ReadString(4, 0, 0); }
		public static string DecodedText526() { return ais[5] ?? ReadString(5, 0, 0); }
		public static string DecodedText527() { return ais[6] ?? ReadString(6, 0, 0); }
		public static string DecodedText528() { return ais[7] ?? ReadString(7, 0, 0); }
		public static string DecodedText529() { return ais[8] ?? ReadString(8, 0, 0); }
		public static string DecodedText530() { return ais[9] ?? ReadString(9, 0, 0); }
		public static string DecodedText531() { return ais[10] ?? ReadString(10, 0, 0); }
		public static string DecodedText532() { return ais[11] ?? ReadString(11, 0, 0); }
		public static string DecodedText533() { return ais[12] ?? ReadString(12, 0, 0); }
		public static string DecodedText534() { return ais[13] ?? ReadString(13, 0, 0); }
		public static string DecodedText535() { return ais[14] ?? ReadString(14, 0, 0); }
		public static string DecodedText536() { return ais[15] ?? ReadString(15, 0, 0); }
		public static string DecodedText537() { return ais[16] ?? ReadString(16, 0, 0); }
		public static string DecodedText538() { return ais[17] ?? ReadString(17, 0, 0); }
	}
}
