/*
 * ABP module that registers the Gdd authorization provider once its dependency module has loaded.
 */
using Abp.Modules;

using Peltafen.Compliance;
using Peltafen.Compliance.Authorization;

namespace Peltafen.Compliance.GddModule
{
    /// <summary>
    /// DependsOn makes ABP initialize ComplianceCoreSharedModule before this module.
    /// </summary>
    [DependsOn(typeof(ComplianceCoreSharedModule))]
    public class GddApplicationSharedModule : AbpModule
    {
        public override void Initialize()
        {
            Configuration.Authorization.Providers.Add<GddAuthorizationProvider>();
        }
    }
}
