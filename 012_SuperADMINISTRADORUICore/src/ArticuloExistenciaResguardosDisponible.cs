/*
 * Empty class with a public parameterless constructor and no fields or behaviour.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ArticuloExistenciaResguardosDisponible
    {
        public ArticuloExistenciaResguardosDisponible()
        {
        }
    }
}
