/*
 * Unpaged input for Repositorio lists; Normalize leaves both properties unchanged.
 */
using Abp.Runtime.Validation;
using Peltafen.Compliance.Dto;

namespace Peltafen.Compliance.GddModule
{
    public class RepositoriosInput : IShouldNormalize
    {
        public string Filter { get; set; }
        public long EmpresaId { get; set; }

        public void Normalize()
        {
        }
    }
}
