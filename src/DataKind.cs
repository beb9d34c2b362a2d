/*
 * Kinds of data an item can hold; Other comes first, so it is the default value.
 */
namespace Peltafen.Compliance.GddModule
{
	public enum DataKind
    {
        Other, Empresa, Sucursal, Usuario, NumeroAlerta, Importe, Identificacion
        , IdentificacionTipo, IdentificacionNumero
        , MarcaEvaluado, FechaControl, ResultadoEvaluacion
    }
}
