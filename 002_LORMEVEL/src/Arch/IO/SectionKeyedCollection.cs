/*
 * Stores sections in insertion order and looks them up by Name, the key taken from each section
 * when it is added.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Arch.IO
{
    public class SectionKeyedCollection : KeyedCollection<string, Section>
    {
        protected override string GetKeyForItem(Section item)
        {
            return item.Name;
        }

        public bool TryGetValue(string section_name, out Section section)
        {
            // KeyedCollection builds its lookup dictionary only when the first item is added, so
            // on an empty collection this reports not found instead of throwing.
            if (Dictionary == null)
            {
                section = null;
                return false;
            }
            return Dictionary.TryGetValue(section_name, out section);
        }
    }
}
