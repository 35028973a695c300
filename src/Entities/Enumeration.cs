using System.Reflection;

namespace VELTADEX.PortalCondomino.Entities
{
    /// <summary>
    /// Base of a closed set of values, each a static instance of TSelf with a Value and a Name.
    /// </summary>
    public abstract record Enumeration<TSelf, TValue>
        where TSelf : Enumeration<TSelf, TValue>
    {
        public TValue Value { get; }
        public string Name { get; }

        protected Enumeration(TValue value, string name)
        {
            Value = value;
            Name = name;
        }

        /// <summary>
        /// Returns the static instance of TSelf that has this value; throws when none has it.
        /// </summary>
        public static TSelf FromValue(TValue value)
        {
            return typeof(TSelf).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(x => x.FieldType == typeof(TSelf))
                .Select(x => (TSelf)x.GetValue(null)!)
                .Single(x => EqualityComparer<TValue>.Default.Equals(x.Value, value));
        }
    }
}
