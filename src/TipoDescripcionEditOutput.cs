/*
 * Returns one TipoDescripcion with its ItemDescripcionDto entries under Items.
 */
using System.Collections.Generic;

namespace Peltafen.Compliance.GddModule
{
    public class TipoDescripcionEditOutput
    {
        public int Id { get; set; }
        public long EmpresaId { get; set; }
        public string Titulo { get; set; }

        public List<ItemDescripcionDto> Items { get; set; }
    }
}
