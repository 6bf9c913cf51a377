/*
 * Data-access contract for InformacionAduanera with a long key.
 */
using System;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IInformacionAduaneraDAO : IGenericDAO<InformacionAduanera, long>
    {
        /// <summary>
        /// Returns its result as one string, not a list, and manejaControlExistencias defaults to
        /// false.
        /// </summary>
        string ObtenerPedimentosDisponiblesPorEmpresaSucursalCuentaArticulo(Int32 idEmpresa, Int32 idSucursal, Int32 claveCuentaInventario, String claveArticulo, int tipoExistencia, bool manejaControlExistencias = false);
    }
}
