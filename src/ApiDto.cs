/*
 * Carries one Api record to callers, with Id and the audit fields inherited from
 * FullAuditedEntityDto and TenantId required by IMustHaveTenant.
 */
using Abp.Application.Services.Dto;
using Abp.Domain.Entities;
using System;

namespace Peltafen.Compliance.GddModule
{
    public class ApiDto : FullAuditedEntityDto, IMustHaveTenant
    {
        public int TenantId { get; set; }
        public long EmpresaId { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// Nullable, so an Api can come back with no FechaVigencia.
        /// </summary>
        public DateTime? FechaVigencia { get; set; }
        public ApiType TipoApi { get; set; }
        public string LlamadaApi { get; set; }
        public bool EjecutaClick { get; set; }
        public string Icono { get; set; }
        public string Ayuda { get; set; }

    }
}
