using Abp.Domain.Entities;
using Abp.Domain.Entities.Auditing;

namespace Peltafen.Compliance.GddModule
{
    /// <summary>
    /// Data repository of a company; its columns are the RepositorioColumna rows with its id.
    /// </summary>
    public class Repositorio : FullAuditedEntity, IMustHaveTenant
    {
        public int TenantId { get; set; }
        public long EmpresaId { get; set; }
        public string Descripcion { get; set; }
    }
}
