/*
 * Keys sections by their Name and adds a TryGetValue that also works before any section has been
 * added.
 */
using System.Collections.ObjectModel;

namespace Arch.IO
{
	public class SectionKeyedCollection : KeyedCollection<string, Section>
	{
		public SectionKeyedCollection()
		{
		}
		
		protected override string GetKeyForItem(Section item)
		{
			return item.Name;
		}
		
		public bool TryGetValue(string sectionName, out Section section)
		{
			// KeyedCollection creates its lookup dictionary only when the first item is added, so
			// it is null on a new, empty collection.
			if(Dictionary == null)
			{
				section = null;
				
				return false;
			}
			
			return Dictionary.TryGetValue(sectionName, out section);
		}

	}
}
