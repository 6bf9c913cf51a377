/*
 * Data-access contract for MovimientoTarjeta. Its lookup is named BuscarMovimientoInventario, but
 * it returns a MovimientoTarjeta by idEmpresa, idSucursal, fecha and folio.
 */
using System;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IMovimientoTarjetaDAO : IGenericDAO<MovimientoTarjeta, Int32>
    {
        MovimientoTarjeta BuscarMovimientoInventarioPorEmpresaSucursal(int idEmpresa, int idSucursal, DateTime fecha, int folio);
    }
}
