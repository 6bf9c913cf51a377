/*
 * Declares data access for ComisionVentaGenerada, adding the next clave for a company and branch,
 * a commission looked up by a long sale id, and a cancellation taking a comision id and a date.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    using System;

    public interface IComisionVentaGeneradaDAO : IGenericDAO<ComisionVentaGenerada, int>
    {
        int ClaveSiguiente(int idEmpresa, int idSucursal);
        ComisionVentaGenerada ObtenerComisionPorVenta(long idVenta);
        void CancelarMovimientoCXPDetalleComision(int idComision, DateTime fechaCancelacion);
    }
}
