/*
 * Checks that starting the test module defines both GDD permissions and registers both application
 * services in the container.
 */
using Abp.Authorization;
using Peltafen.Compliance.Authorization;
using Xunit;

namespace Peltafen.Compliance.GddModule.Tests
{
    public class ModuleTests : GddTestBase
    {
        [Fact]
        public void Start_DefinesPermissionsAndResolvesServices()
        {
            var permissions = Resolve<IPermissionManager>();
            // GetPermissionOrNull returns null for an undefined name, so each NotNull fails if
            // that permission was not defined.
            Assert.NotNull(permissions.GetPermissionOrNull(GddAuthorizationProvider.Gdd));
            Assert.NotNull(permissions.GetPermissionOrNull(GddAuthorizationProvider.Repositorios));
            Assert.NotNull(Resolve<IGddAppService>());
            Assert.NotNull(Resolve<IRepositorioAppService>());
        }
    }
}
