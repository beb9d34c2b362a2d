/*
 * Paged and sorted input for ItemDescripcion listings, narrowed by TipoDescripcionId and Filter.
 */
using Abp.Runtime.Validation;
using Peltafen.Compliance.Dto;

namespace Peltafen.Compliance.GddModule
{
    public class ItemsDescripcionInput : PagedAndSortedInputDto, IShouldNormalize
    {
        /// <summary>
        /// A plain int, so an omitted value binds as 0.
        /// </summary>
        public int TipoDescripcionId { get; set; }
        public string Filter { get; set; }
        public void Normalize()
        {
            // Null or "" Sorting becomes "Leyenda".
            if (string.IsNullOrEmpty(Sorting))
            {
                Sorting = "Leyenda";
            }
        }
    }
}
