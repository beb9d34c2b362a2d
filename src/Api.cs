/*
 * Describes an API action of a company, kept per tenant and soft-deleted through ABP's full
 * auditing. GddAppService lists, reads, saves and deletes it.
 */
using Abp.Domain.Entities;
using Abp.Domain.Entities.Auditing;
using System;

namespace Peltafen.Compliance.GddModule
{
    /// <summary>
    /// API action of a company.
    /// </summary>
    public class Api : FullAuditedEntity, IMustHaveTenant
    {
        /// <summary>
        /// When it is 0 on insert, the repository sets it from the unit of work's tenant.
        /// </summary>
        public int TenantId { get; set; }
        public long EmpresaId { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public DateTime? FechaVigencia { get; set; }
        public ApiType TipoApi { get; set; }
        /// <summary>
        /// The call path, such as "/api/padron".
        /// </summary>
        public string LlamadaApi { get; set; }
        public bool EjecutaClick { get; set; }
        public string Icono { get; set; }
        public string Ayuda { get; set; }
    }
}
