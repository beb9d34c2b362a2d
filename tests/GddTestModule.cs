/*
 * Test module that loads the GDD application module with ABP's test base and turns on
 * multi-tenancy.
 */
using Abp.Modules;
using Abp.TestBase;

namespace Peltafen.Compliance.GddModule.Tests
{
    [DependsOn(typeof(GddApplicationModule), typeof(AbpTestBaseModule))]
    public class GddTestModule : AbpModule
    {
        public override void PreInitialize()
        {
            Configuration.MultiTenancy.IsEnabled = true;
        }
    }
}
