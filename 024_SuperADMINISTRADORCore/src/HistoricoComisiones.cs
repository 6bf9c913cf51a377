/*
 * Declares an empty class with no members, so instances carry no data or behavior.
 */
namespace SuperADMINISTRADOR.Core
{
    public class HistoricoComisiones
    {
    }
}
