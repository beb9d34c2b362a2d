/*
 * Paged and sorted input for Api listings, with a free-text Filter.
 */
using Abp.Runtime.Validation;
using Peltafen.Compliance.Dto;

namespace Peltafen.Compliance.GddModule
{
    public class ApiListInput : PagedAndSortedInputDto, IShouldNormalize
    {
        public string Filter { get; set; }
        public void Normalize()
        {
            // Null or "" Sorting becomes "Nombre"; a whitespace-only value is kept.
            if (string.IsNullOrEmpty(Sorting))
            {
                Sorting = "Nombre";
            }
        }
    }
}
