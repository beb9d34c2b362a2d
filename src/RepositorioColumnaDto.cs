/*
 * Carries one RepositorioColumna definition: data type, size settings, key position, default,
 * forced or calculated value, and formulas.
 */
using Abp.Application.Services.Dto;
using Abp.Domain.Entities;

namespace Peltafen.Compliance.GddModule
{
    public class RepositorioColumnaDto : FullAuditedEntityDto, IMustHaveTenant
    {
        public int TenantId { get; set; }
        public int RepositorioId { get; set; }
        public DataType2 TipoDato { get; set; }
        /// <summary>
        /// These four are nullable, so each may be unset whatever TipoDato holds.
        /// </summary>
        public int? LongitudCaracter { get; set; }
        public int? Precision { get; set; }
        public int? Escala { get; set; }
        public int? PosicionPK { get; set; }
        public string ValorPredeterminado { get; set; }
        public bool Requerida { get; set; }
        public DataKind TipoInformacion { get; set; }
        /// <summary>
        /// Nullable here, unlike the non-null TipoDescripcionId on ItemDescripcionDto.
        /// </summary>
        public int? TipoDescripcionId { get; set; }
        /// <summary>
        /// FuerzaDato and DatoForzado are separate fields; no check here ties one to the other.
        /// </summary>
        public bool FuerzaDato { get; set; }
        public string DatoForzado { get; set; }
        /// <summary>
        /// Calculada and FormulaCalculo are likewise independent in this type.
        /// </summary>
        public bool Calculada { get; set; }
        public string FormulaCalculo { get; set; }
        public string FormulaValidacion { get; set; }
        public string Titulo { get; set; }
        public string Descripcion { get; set; }

    }
}
