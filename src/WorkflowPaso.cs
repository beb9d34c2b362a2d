/*
 * Holds one step of a workflow, kept per tenant and soft-deleted.
 */
using Abp.Domain.Entities;
using Abp.Domain.Entities.Auditing;

namespace Peltafen.Compliance.GddModule
{
    /// <summary>
    /// Step of a workflow, handled by the organization unit OUTratamientoId.
    /// </summary>
    public class WorkflowPaso : FullAuditedEntity, IMustHaveTenant
    {
        public int TenantId { get; set; }
        public int WorkflowId { get; set; }
        public string Paso { get; set; }
        /// <summary>
        /// GetWorkflow returns steps in store order, not by following this link.
        /// </summary>
        public int? PasoAnteriorId { get; set; }
        /// <summary>
        /// A long, matching OrganizationUnit's key; MapearPaso resolves it.
        /// </summary>
        public long OUTratamientoId { get; set; }
        public int? DiasVencimiento { get; set; }
        public bool Posponer { get; set; }
        public string Procedimiento { get; set; }
    }
}
