/*
 * Declares the service contract for ComisionBancaria records keyed by int. It adds lookups by
 * supplier invoice and by company, branch and clave, a next-clave call, and bulk generation and
 * removal.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosComisionBancaria : IGenericServices<ComisionBancaria,int>
    {
        ComisionBancaria BuscarFacturaProveedorComision(int idProveedor, string facturaProveedor, int idComision);
        int SiguienteClaveComisionporEmpresaSucursal(int idEmpresa, int idSucursal);
        /// <summary>The fee of the company's branch with that key (Id 0 when there is none).</summary>
        ComisionBancaria BuscarComision(int idEmpresa, int idSucursal, int clave);
        /// <summary>
        /// Takes ConciliacionBancaria rows as input rather than ComisionBancaria records.
        /// </summary>
        void GenerarComisionBancaria(List<ConciliacionBancaria> lista);
        /// <summary>
        /// Takes an int idCT and a date range given as two strings whose format the compiler cannot
        /// check.
        /// </summary>
        void EliminarComisionesBancarias(int idCT, string fechaInicio, string fechaFin);
    }
}
