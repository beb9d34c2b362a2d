/*
 * Holds one labelled item of a description type, kept per tenant and soft-deleted.
 */
using Abp.Domain.Entities;
using Abp.Domain.Entities.Auditing;

namespace Peltafen.Compliance.GddModule
{
    /// <summary>
    /// Item of a description type.
    /// </summary>
    public class ItemDescripcion : FullAuditedEntity, IMustHaveTenant
    {
        public int TenantId { get; set; }
        /// <summary>
        /// GetTipoDescripcionForEdit collects items by this id.
        /// </summary>
        public int TipoDescripcionId { get; set; }
        public string Leyenda { get; set; }
        public string Abreviatura { get; set; }
    }
}
