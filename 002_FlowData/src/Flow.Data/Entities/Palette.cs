/*
 * Palette entity with a name, a colors string and a label, linked to event attributes. ToString
 * returns Name, or an empty string when Name is null.
 */
using System.Collections.Generic;

#nullable disable
namespace Flow.Data
{
    public class Palette
    {

        public override string ToString()
        {
            return this.Name ?? "";
        }

        public int PaletteID { get; set; }

        public string Name { get; set; }

        public string Colors { get; set; }

        public string Label { get; set; }

        public virtual ICollection<EventAttribute> EventAttributes { get; set; } = new List<EventAttribute>();

    }
}
