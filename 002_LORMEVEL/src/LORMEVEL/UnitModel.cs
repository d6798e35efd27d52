/*
 * Two parallel string lists pairing each name pattern with its default unit.
 */
using System.Collections.Generic;

namespace LORMEVEL
{
	public class UnitModel
	{
		public List<string> Name = new List<string>();
        public List<string> Unit = new List<string>();
    }
}
