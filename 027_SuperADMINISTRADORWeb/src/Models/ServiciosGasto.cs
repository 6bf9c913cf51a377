using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosGasto (IServiciosGasto): its catalogue through GastoDAO. The other members read
    /// tables, reports or outside services that no file of the program gives; they throw naming themselves.
    /// </summary>
    public class ServiciosGasto : ServiciosBarraBotones<Gasto, int>, IServiciosGasto
    {
        private readonly IGastoDAO _DAO;

        public ServiciosGasto(IGastoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public int SiguienteClaveGastoporEmpresaSucursal(int idEmpresa, int idSucursal)
        {
            throw new NotImplementedException("SiguienteClaveGastoporEmpresaSucursal");
        }

        public IList<Gasto> ObtenerGastos(string FechaInicio, string FechaFin, string sql, string orderby, string NumAlf, string contenido, string tercerCont, int id = 0, string autorizado = "")
        {
            throw new NotImplementedException("ObtenerGastos");
        }

        public Gasto BuscarFacturaProveedorGasto(int idProveedor, string facturaProveedor, int idGasto)
        {
            throw new NotImplementedException("BuscarFacturaProveedorGasto");
        }

        public IList<Gasto> ObtenerGastosProveedor(int iEmpresa, int iSucursal, int idProveedor, string ids = "")
        {
            throw new NotImplementedException("ObtenerGastosProveedor");
        }

        public bool GeneraMovimientoTesoreria(int idEmpresa, int idSucursal)
        {
            throw new NotImplementedException("GeneraMovimientoTesoreria");
        }

        public int ObtenerTipoPoliza(int idEmpresa, int idSucursal)
        {
            throw new NotImplementedException("ObtenerTipoPoliza");
        }
    }
}
