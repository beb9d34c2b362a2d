/*
 * Three API kinds with explicit values; Ambas is 0, so an unset field reads as Ambas.
 */
namespace Peltafen.Compliance.GddModule
{
    public enum ApiType
    {
        Ambas = 0, Celular = 1, Web = 2
    }
}
