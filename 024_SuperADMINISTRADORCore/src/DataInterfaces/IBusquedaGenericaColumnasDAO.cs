/*
 * Data-access contract for BusquedaGenericaColumnas records keyed by int, with lookup by entity
 * name.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IBusquedaGenericaColumnasDAO : IGenericDAO<BusquedaGenericaColumnas, int>
    {
        #region Métodos Personalizados

        BusquedaGenericaColumnas ObtenerBusquedaGenericaColumnas(string entidad);
        /// <summary>
        /// Takes no arguments, so the key it returns is not scoped by company or branch.
        /// </summary>
        int SiguienteClave();

        #endregion
    }
}
