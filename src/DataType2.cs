/*
 * Lists value types; Text, at zero, is the default value.
 */
namespace Peltafen.Compliance.GddModule
{
    public enum DataType2
    {
	    Text, Integer, Decimal, Date, DateTime, Binary, Autonumeric
    }
}
