/*
 * Lists form kinds; FormatoLibre, at zero, is the default value.
 */
namespace Peltafen.Compliance.GddModule
{
    public enum FormType
    {
        FormatoLibre, Solapa, Bloque
    }
}
