/*
 * Three transaction kinds in a sealed class, each value equal to its field name.
 */
namespace EntityServices.Constants {
    public sealed class EConduitTransactionTypeConstants {
        public const string Sale = "Sale";

        public const string Refund = "Refund";

        public const string Void = "Void";
    }
}
