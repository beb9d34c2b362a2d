/*
 * Paged and sorted input for TipoDescripcion listings, with a free-text Filter.
 */
using Abp.Runtime.Validation;
using Peltafen.Compliance.Dto;

namespace Peltafen.Compliance.GddModule
{
    public class TiposDescripcionInput : PagedAndSortedInputDto, IShouldNormalize
    {
        public string Filter { get; set; }

        public void Normalize()
        {
            // Null or "" Sorting becomes "Titulo".
            if (string.IsNullOrEmpty(Sorting))
            {
                Sorting = "Titulo";
            }
        }
    }
}
