/*
 * Two parallel string lists pairing each name pattern with its default kind.
 */
using System.Collections.Generic;

namespace LORMEVEL
{
	public class DataKindModel
	{
		public List<string> Name = new List<string>();
		public List<string> Kind = new List<string>();
	}
}
