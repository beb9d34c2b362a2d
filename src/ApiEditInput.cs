/*
 * Receives Api data for create or update. Its data-annotation attributes set the checks, and
 * Consts.ApiConsts supplies every length limit.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Peltafen.Compliance.GddModule
{
    public class ApiEditInput
    {
        /// <summary>
        /// Range rejects 0 and negative values. A null Id passes, because RangeAttribute accepts
        /// null.
        /// </summary>
        [Range(1, Int32.MaxValue)]
        public int? Id { get; set; }
        [Required]
        public long EmpresaId { get; set; }
        [Required]
        [MaxLength(Consts.ApiConsts.MaxNombreLength)]
        public string Nombre { get; set; }
        /// <summary>
        /// MaxLength accepts null, so Descripcion may be left out; only the length of a non-null
        /// value is checked.
        /// </summary>
        [MaxLength(Consts.ApiConsts.MaxDescripcionLength)]
        public string Descripcion { get; set; }
        public DateTime? FechaVigencia { get; set; }
        [Required]
        public ApiType TipoApi { get; set; }
        /// <summary>
        /// Required rejects null, "" and whitespace-only strings such as "  ".
        /// </summary>
        [Required]
        [MaxLength(Consts.ApiConsts.MaxLlamadaApiLength)]
        public string LlamadaApi { get; set; }
        public bool EjecutaClick { get; set; }
        [MaxLength(Consts.ApiConsts.MaxIconoLength)]
        public string Icono { get; set; }
        public string Ayuda { get; set; }
   }
}
