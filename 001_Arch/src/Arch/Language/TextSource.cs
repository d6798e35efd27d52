/*
 * Singleton indexer that turns an enum value into display text: the text of the first
 * DescriptionAttribute on the value's field, or the value's name when the field has none.
 */
using System;
using System.ComponentModel;

namespace Arch.Language
{
	/// <summary>
	/// 画面の文字列。列挙値に付けた Description 属性の文字列を返します。
	/// </summary>
	public class TextSource
	{
		public static TextSource Instance { get; } = new TextSource();

		public string this[Enum name]
		{
			get
			{
				// Expects a value that is a defined member of its enum, because the field is
				// looked up by the value's name.
				var field = name.GetType().GetField(name.ToString());
				var attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
				return attributes.Length == 0 ? name.ToString() : attributes[0].Description;
			}
		}
	}
}
