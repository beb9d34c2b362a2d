/*
 * Returns one Repositorio with its columns attached as RepositorioColumnaDto items.
 */
using System.Collections.Generic;

namespace Peltafen.Compliance.GddModule
{
    public class RepositorioEditOutput
    {
        public int Id { get; set; }
        public long EmpresaId { get; set; }
        public string Descripcion { get; set; }

        /// <summary>
        /// A null list and an empty list are both possible here.
        /// </summary>
        public List<RepositorioColumnaDto> Columnas { get; set; }
    }
}
