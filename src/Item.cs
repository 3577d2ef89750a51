/*
 * Pairs a display name with a value and an optional extra string. ToString returns only the name,
 * so list controls that show items through ToString display the name.
 */
namespace zalromex
{
    public class Item
    {
        public string Name;
        public string Value;
        public string Extra;

        public Item(string _name, string _value)
        {
            Name = _name;
            Value = _value;
        }

        public Item(string _name, string _value, string _extra)
        {
            Name = _name;
            Value = _value;
            Extra = _extra;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
