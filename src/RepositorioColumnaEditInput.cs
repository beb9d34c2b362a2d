/*
 * Receives RepositorioColumna data for create or update. Attributes check Id range, required
 * fields and the string limits from Consts.RepositorioColumnaConsts.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Peltafen.Compliance.GddModule
{
    public class RepositorioColumnaEditInput
    {
        /// <summary>
        /// A null Id passes this check; 0 and negative values fail.
        /// </summary>
        [Range(1, Int32.MaxValue)]
        public int? Id { get; set; }
        [Required]
        public int RepositorioId { get; set; }
        [Required]
        public DataType2 TipoDato { get; set; }
        /// <summary>
        /// These sizes carry no attributes, so null or any int, even a negative one, passes
        /// validation.
        /// </summary>
        public int? LongitudCaracter { get; set; }
        public int? Precision { get; set; }
        public int? Escala { get; set; }
        public int? PosicionPK { get; set; }
        /// <summary>
        /// MaxLength checks only non-null values; null passes.
        /// </summary>
        [MaxLength(Consts.RepositorioColumnaConsts.MaxValorPredeterminadoLength)]
        public string ValorPredeterminado { get; set; }
        public bool Requerida { get; set; }
        public DataKind TipoInformacion { get; set; }
        public int? TipoDescripcionId { get; set; }
        public bool FuerzaDato { get; set; }
        [MaxLength(Consts.RepositorioColumnaConsts.MaxDatoForzadoLength)]
        public string DatoForzado { get; set; }
        public bool Calculada { get; set; }
        /// <summary>
        /// The two formula strings have no MaxLength, unlike ValorPredeterminado and DatoForzado.
        /// </summary>
        public string FormulaCalculo { get; set; }
        public string FormulaValidacion { get; set; }
        /// <summary>
        /// Required rejects null, "" and whitespace-only titles.
        /// </summary>
        [Required]
        [MaxLength(Consts.RepositorioColumnaConsts.MaxTituloLength)]
        public string Titulo { get; set; }
        [MaxLength(Consts.RepositorioColumnaConsts.MaxDescripcionLength)]
        public string Descripcion { get; set; }

    }
}
