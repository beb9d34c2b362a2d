/*
 * Carries one Formulario record to callers, with its audit fields and Id inherited from
 * FullAuditedEntityDto.
 */
using Abp.Application.Services.Dto;
using Abp.Domain.Entities;
using System;

namespace Peltafen.Compliance.GddModule
{
    public class FormularioDto : FullAuditedEntityDto, IMustHaveTenant
    {
        public int TenantId { get; set; }
        public long EmpresaId { get; set; }
        public string Modulo { get; set; }
        public string Nombre { get; set; }
        /// <summary>
        /// Nullable, so a Formulario may carry no FechaVigencia.
        /// </summary>
        public DateTime? FechaVigencia { get; set; }
        public FormType TipoFormulario { get; set; }
        public int RepositorioId { get; set; }
        /// <summary>
        /// Contenido, Ayuda and Validacion pass through as plain strings with no shape enforced
        /// here.
        /// </summary>
        public string Contenido { get; set; }
        public string Ayuda { get; set; }
        public string Validacion { get; set; }
   }
}
