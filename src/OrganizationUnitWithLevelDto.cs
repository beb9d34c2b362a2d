using Abp.Application.Services.Dto;

namespace Peltafen.Compliance.Organizations.Dto
{
    /// <summary>
    /// An organization unit for display: Level is its depth in the unit tree, 1 for a root unit.
    /// </summary>
    public class OrganizationUnitWithLevelDto : EntityDto<long>
    {
        public string DisplayName { get; set; }
        public int Level { get; set; }
    }
}
