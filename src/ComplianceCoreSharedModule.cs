using Abp.Modules;

namespace Peltafen.Compliance
{
    /// <summary>
    /// The shared core that the Gdd modules depend on; ABP starts it before them.
    /// </summary>
    public class ComplianceCoreSharedModule : AbpModule
    {
    }
}
