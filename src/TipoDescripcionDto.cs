/*
 * Carries one TipoDescripcion record to callers: EmpresaId, Titulo and the inherited audit fields.
 */
using Abp.Application.Services.Dto;
using Abp.Domain.Entities;

namespace Peltafen.Compliance.GddModule
{
    public class TipoDescripcionDto : FullAuditedEntityDto, IMustHaveTenant
    {
        public int TenantId { get; set; }
        public long EmpresaId { get; set; }
        public string Titulo { get; set; }
    }
}
