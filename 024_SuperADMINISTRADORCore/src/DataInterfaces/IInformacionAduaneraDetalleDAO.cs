/*
 * Data-access contract for InformacionAduaneraDetalle with an Int32 key. Both extra lookups return
 * a ListaInformacionAduanera.
 */
using System;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IInformacionAduaneraDetalleDAO : IGenericDAO<InformacionAduaneraDetalle, Int32>
    {
        ListaInformacionAduanera ObtenerInformacionAduaneraXMovimientoInventarioDetalle(Int64 idMovimientoInventarioDetalle);
        /// <summary>
        /// Unlike the lookup above, this one filters by several keys, and fechaPedimento is a
        /// String rather than a DateTime.
        /// </summary>
        ListaInformacionAduanera ObtenerInformacionAduaneraXParametros(Int32 idEmpresa, Int32 idSucursal, Int64 idArticulo, String Pedimento, String fechaPedimento, Int32 idCuentaInventario);
    }
}
