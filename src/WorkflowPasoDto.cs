/*
 * Returns a workflow step with its audit fields and tenant, plus the expanded organization unit
 * named by OUTratamientoId.
 */
using Abp.Application.Services.Dto;
using Abp.Domain.Entities;
using Peltafen.Compliance.Organizations.Dto;

namespace Peltafen.Compliance.GddModule
{
	public class WorkflowPasoDto : FullAuditedEntityDto, IMustHaveTenant
	{
		public int TenantId { get; set; }
		public int WorkflowId { get; set; }
		public string Paso { get; set; }
		/// <summary>
		/// Nullable, so a step may carry no PasoAnteriorId at all.
		/// </summary>
		public int? PasoAnteriorId { get; set; }
		public long OUTratamientoId { get; set; }
		public int? DiasVencimiento { get; set; }
		public bool Posponer { get; set; }
		public string Procedimiento { get; set; }
		
		/// <summary>
		/// Expanded form of OUTratamientoId, including the unit's level.
		/// </summary>
		public OrganizationUnitWithLevelDto OUTratamiento { get; set; }
	}
}
