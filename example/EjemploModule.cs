using Abp.Modules;

namespace Peltafen.Compliance.GddModule.Example
{
    /// <summary>
    /// The host's module: the Gdd application layer with multi-tenancy on.
    /// </summary>
    [DependsOn(typeof(GddApplicationModule))]
    public class EjemploModule : AbpModule
    {
        public override void PreInitialize()
        {
            Configuration.MultiTenancy.IsEnabled = true;
        }
    }
}
