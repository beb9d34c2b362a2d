// Stand-in for ABP's OrganizationUnit entity of its identity module (Abp.Zero, not served here):
// only the id, the display name and the tree code ("00001.00002": one segment a level).
using Abp.Domain.Entities;

namespace Abp.Organizations
{
    public class OrganizationUnit : Entity<long>
    {
        public string DisplayName { get; set; }
        public string Code { get; set; }
    }
}
