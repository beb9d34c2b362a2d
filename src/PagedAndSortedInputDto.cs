using Abp.Application.Services.Dto;

namespace Peltafen.Compliance.Dto
{
    /// <summary>
    /// Base of the list queries: Sorting, MaxResultCount and SkipCount, as ABP's paging helpers
    /// read them.
    /// </summary>
    public class PagedAndSortedInputDto : PagedAndSortedResultRequestDto
    {
    }
}
