/*
 * Receives ItemDescripcion data for create or update, with limits taken from
 * Consts.ItemDescripcionConsts.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Peltafen.Compliance.GddModule
{
    public class ItemDescripcionEditInput
    {
        /// <summary>
        /// Null passes this Range check; 0 and negative values fail.
        /// </summary>
        [Range(1, Int32.MaxValue)]
        public int? Id { get; set; }
        [Required]
        public int TipoDescripcionId { get; set; }
        [Required]
        [MaxLength(Consts.ItemDescripcionConsts.MaxLeyendaLength)]
        public string Leyenda { get; set; }
        /// <summary>
        /// Abreviatura is optional, and null skips the MaxLength check.
        /// </summary>
        [MaxLength(Consts.ItemDescripcionConsts.MaxAbreviaturaLength)]
        public string Abreviatura { get; set; }
    }
}
