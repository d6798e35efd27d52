/*
 * Encoding names for internal text exchange (Shift_JIS) and for XML serialization (utf-8).
 */
namespace Arch.UnknownPatrol
{
	/// <summary>
	/// 文字コードの設定
	/// </summary>
	public static class DevelopCenter
	{
		public const string InnerExchangeTextCharcode = "Shift_JIS";
		public const string XmlSerializerCharcode = "utf-8";
	}
}
