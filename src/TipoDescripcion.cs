using Abp.Domain.Entities;
using Abp.Domain.Entities.Auditing;

namespace Peltafen.Compliance.GddModule
{
    /// <summary>
    /// Description type of a company; its items are the ItemDescripcion rows with its id.
    /// </summary>
    public class TipoDescripcion : FullAuditedEntity, IMustHaveTenant
    {
        public int TenantId { get; set; }
        public long EmpresaId { get; set; }
        public string Titulo { get; set; }
    }
}
