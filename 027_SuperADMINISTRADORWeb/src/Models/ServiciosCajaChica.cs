using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosCajaChica (IServiciosCajaChica): its catalogue through CajaChicaDAO. The other members read
    /// tables, reports or outside services that no file of the program gives; they throw naming themselves.
    /// </summary>
    public class ServiciosCajaChica : ServiciosBarraBotones<CajaChica, int>, IServiciosCajaChica
    {
        private readonly ICajaChicaDAO _DAO;

        public ServiciosCajaChica(ICajaChicaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public CajaChica BuscarMovimientoPorMesDia(int idEmpresa, int idSucursal, int idTipoCajaChica, int anio, int mes, int dia, int idCorte = 0)
        {
            throw new NotImplementedException("BuscarMovimientoPorMesDia");
        }

        public List<RptVerificadorCajaChicaEnt> ObtenerVerificadorCajaChica(string FechaInicio, string FechaFin, string where, string orderBy, bool isDetalle, string autorizado = "")
        {
            throw new NotImplementedException("ObtenerVerificadorCajaChica");
        }

        public List<CajaChicaDetalle> ObtenerMovimientosCajaChica(int iEmpresa, int iSucursal, int iTipoCaja, string finicio, string ffin,bool enCheque=false)
        {
            throw new NotImplementedException("ObtenerMovimientosCajaChica");
        }

        public String ValidarExisteFactura(int idEmp, int idSuc, int idProv, string factura, int idDet)
        {
            throw new NotImplementedException("ValidarExisteFactura");
        }

        public void AplicarMovUsadosEnCheque(string movCajaChica)
        {
            throw new NotImplementedException("AplicarMovUsadosEnCheque");
        }

        public bool CajaChicaEnCheque(int id)
        {
            throw new NotImplementedException("CajaChicaEnCheque");
        }

        public bool CajaChicaDetalleEnCheque(long id)
        {
            throw new NotImplementedException("CajaChicaDetalleEnCheque");
        }
    }
}
