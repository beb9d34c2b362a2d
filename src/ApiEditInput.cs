using System;
using System.ComponentModel.DataAnnotations;

namespace Peltafen.Compliance.GddModule
{
    /// <summary>
    /// A null Id creates an action, and a given Id must be 1 or more.
    /// </summary>
    public class ApiEditInput
    {
        [Range(1, Int32.MaxValue)]
        public int? Id { get; set; }
        [Required]
        public long EmpresaId { get; set; }
        [Required]
        [MaxLength(50)]
        public string Nombre { get; set; }
        [MaxLength(100)]
        public string Descripcion { get; set; }
        public DateTime? FechaVigencia { get; set; }
        [Required]
        public ApiType TipoApi { get; set; }
        /// <summary>
        /// The call text is required and capped at 4000 characters.
        /// </summary>
        [Required]
        [MaxLength(4000)]
        public string LlamadaApi { get; set; }
        public bool EjecutaClick { get; set; }
        /// <summary>
        /// The icon name holds at most 50 characters. Ayuda has no length limit here.
        /// </summary>
        [MaxLength(50)]
        public string Icono { get; set; }
        public string Ayuda { get; set; }
   }
}
