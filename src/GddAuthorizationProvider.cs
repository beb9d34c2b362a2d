using Abp.Authorization;
using Abp.Localization;

namespace Peltafen.Compliance.Authorization
{
    /// <summary>
    /// Defines the permissions that the Gdd services check: Gdd for API actions, forms and
    /// workflows, and its child Gdd.Repositorios for description types and data repositories.
    /// </summary>
    public class GddAuthorizationProvider : AuthorizationProvider
    {
        public const string Gdd = "Gdd";
        public const string Repositorios = "Gdd.Repositorios";

        public override void SetPermissions(IPermissionDefinitionContext context)
        {
            context.CreatePermission(Gdd, new FixedLocalizableString("Gdd"))
                .CreateChildPermission(Repositorios, new FixedLocalizableString("Repositorios de datos"));
        }
    }
}
