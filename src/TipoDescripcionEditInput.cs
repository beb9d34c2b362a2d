/*
 * Receives TipoDescripcion data for create or update; Consts.TipoDescripcionConsts supplies the
 * Titulo limit.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Peltafen.Compliance.GddModule
{
    public class TipoDescripcionEditInput
    {
        /// <summary>
        /// A null Id passes; 0 and negative values fail.
        /// </summary>
        [Range(1, Int32.MaxValue)]
        public int? Id { get; set; }
        [Required]
        public long EmpresaId { get; set; }
        [Required]
        [MaxLength(Consts.TipoDescripcionConsts.MaxTituloLength)]
        public string Titulo { get; set; }
    }
}
