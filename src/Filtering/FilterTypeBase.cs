using System;

namespace EntityServices.Filtering
{
    /// <summary>
    /// One entry of a drop-down filter list: an id and the name shown.
    /// </summary>
    public class FilterTypeBase
    {
        public FilterTypeBase() { }

        /// <summary>
        /// Takes the enum member's value as Id and its name as Name.
        /// </summary>
        public FilterTypeBase(Enum value)
        {
            Id = Convert.ToInt64(value);
            Name = value.ToString();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public long? Id_Nullable => Id;
    }
}
