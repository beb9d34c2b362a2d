using Abp.TestBase;

namespace Peltafen.Compliance.GddModule.Tests
{
    /// <summary>
    /// Starts the modules once a test, with a session of tenant 1 and user 1.
    /// </summary>
    public abstract class GddTestBase : AbpIntegratedTestBase<GddTestModule>
    {
        protected GddTestBase()
        {
            AbpSession.TenantId = 1;
            AbpSession.UserId = 1;
        }
    }
}
