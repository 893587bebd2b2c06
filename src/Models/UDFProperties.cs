/*
 * Base filter properties for UDFs, shown as a prompt to expand the entry.
 */
using DevExpress.Data.Filtering;

namespace EntityServices.Models
{
    public class UDFProperties : BaseFilterProperties
    {
        public override string ToString() => "(Expand to view UDFs)";
    }
}
