/*
 * Carries one Repositorio record to callers: EmpresaId, Descripcion and the inherited audit
 * fields.
 */
using Abp.Application.Services.Dto;
using Abp.Domain.Entities;

namespace Peltafen.Compliance.GddModule
{
    public class RepositorioDto : FullAuditedEntityDto, IMustHaveTenant
    {
        public int TenantId { get; set; }
        public long EmpresaId { get; set; }
        public string Descripcion { get; set; }
    }
}
