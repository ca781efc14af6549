/*
 * Attribute carrying a read-only name fixed by its only constructor.
 */
namespace RALSAREL.Common.Objects.Attributes
{
    public class NameAttribute : System.Attribute
    {
        public string Name { get; }

        public NameAttribute(string name)
        {
            Name = name;
        }
    }
}
