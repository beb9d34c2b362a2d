/*
 * Receives Repositorio data for create or update; Consts.RepositorioConsts supplies the
 * Descripcion limit.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Peltafen.Compliance.GddModule
{
    public class RepositorioEditInput
    {
        /// <summary>
        /// Null passes Range; 0 and negative Ids are rejected.
        /// </summary>
        [Range(1, Int32.MaxValue)]
        public int? Id { get; set; }
        [Required]
        public long EmpresaId { get; set; }
        [Required]
        [MaxLength(Consts.RepositorioConsts.MaxDescripcionLength)]
        public string Descripcion { get; set; }
    }
}
