/*
 * Receives Formulario data for create or update, checked by data annotations whose limits come
 * from Consts.FormularioConsts.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Peltafen.Compliance.GddModule
{
    public class FormularioEditInput
    {
        /// <summary>
        /// Only null or 1 through Int32.MaxValue pass Range, so an Id of 0 is rejected.
        /// </summary>
        [Range(1, Int32.MaxValue)]
        public int? Id { get; set; }
        [Required]
        public long EmpresaId { get; set; }
        [Required]
        [MaxLength(Consts.FormularioConsts.MaxModuloLength)]
        public string Modulo { get; set; }
        [Required]
        [MaxLength(Consts.FormularioConsts.MaxNombreLength)]
        public string Nombre { get; set; }
        public DateTime? FechaVigencia { get; set; }
        /// <summary>
        /// No attribute here, so an omitted TipoFormulario binds to the enum's default value.
        /// </summary>
        public FormType TipoFormulario { get; set; }
        [Required]
        public int RepositorioId { get; set; }
        /// <summary>
        /// These three strings carry no length or required checks.
        /// </summary>
        public string Contenido { get; set; }
        public string Ayuda { get; set; }
        public string Validacion { get; set; }
   }
}
