/*
 * Lists columns for one RepositorioId, with an optional Filter.
 */
namespace Peltafen.Compliance.GddModule
{
    public class RepositoriosColumnasInput
    {
        public int RepositorioId { get; set; }
        public string Filter { get; set; }
    }
}
