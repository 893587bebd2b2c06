/*
 * Extends BaseSearchDTO with a ScriptId, which the empty public constructor leaves at 0.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class DbScriptAuditSearchDTO : BaseSearchDTO {

        public DbScriptAuditSearchDTO() {
        }

        public long ScriptId { get; set; }
    }
}
