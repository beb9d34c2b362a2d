/*
 * Describes a company's form, kept per tenant and soft-deleted through ABP's full auditing.
 * GddAppService lists, reads, saves and deletes it.
 */
using Abp.Domain.Entities;
using Abp.Domain.Entities.Auditing;
using System;

namespace Peltafen.Compliance.GddModule
{
    /// <summary>
    /// Form of a company, bound to one repository.
    /// </summary>
    public class Formulario : FullAuditedEntity, IMustHaveTenant
    {
        public int TenantId { get; set; }
        public long EmpresaId { get; set; }
        public string Modulo { get; set; }
        public string Nombre { get; set; }
        public DateTime? FechaVigencia { get; set; }
        public FormType TipoFormulario { get; set; }
        /// <summary>
        /// Int id of a Repositorio; nothing in the services checks that it exists.
        /// </summary>
        public int RepositorioId { get; set; }
        public string Contenido { get; set; }
        public string Ayuda { get; set; }
        public string Validacion { get; set; }
    }
}
