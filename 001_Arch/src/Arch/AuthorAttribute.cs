/*
 * Attribute that records an author name, which the constructor requires, and an optional company
 * on a class, constructor or method.
 */
using System;

namespace Arch
{
	/// <summary>
	/// 作成者を示す属性
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Method)]
	public class AuthorAttribute : Attribute
	{
		public string Name { get; }
		public string Company { get; set; }

		public AuthorAttribute(string name)
		{
			Name = name;
		}
	}
}
