/*
 * Carries one ItemDescripcion record, linked to its parent through the int TipoDescripcionId.
 */
using Abp.Application.Services.Dto;
using Abp.Domain.Entities;

namespace Peltafen.Compliance.GddModule
{
    public class ItemDescripcionDto : FullAuditedEntityDto, IMustHaveTenant
    {
        public int TenantId { get; set; }
        public int TipoDescripcionId { get; set; }
        public string Leyenda { get; set; }
        public string Abreviatura { get; set; }
    }
}
