/*
 * Declares an empty class with no fields, properties or methods.
 */
namespace SuperADMINISTRADOR.Core
{
    public class ConsumosCombustibles
    {

    }
}
