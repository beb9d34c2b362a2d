using Abp.Domain.Entities;
using Abp.Domain.Entities.Auditing;

namespace Peltafen.Compliance.GddModule
{
    /// <summary>
    /// Workflow of a company; its steps are the WorkflowPaso rows with its id.
    /// </summary>
    public class Workflow : FullAuditedEntity, IMustHaveTenant
    {
        public int TenantId { get; set; }
        public long EmpresaId { get; set; }
        public string Proceso { get; set; }
    }
}
