using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System.Collections;
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosMovimientoPago (IServiciosMovimientoPago): its catalogue through MovimientoPagoDAO. The other members read
    /// tables, reports or outside services that no file of the program gives; they throw naming themselves.
    /// </summary>
    public class ServiciosMovimientoPago : ServiciosBarraBotones<MovimientoPago, long>, IServiciosMovimientoPago
    {
        private readonly IMovimientoPagoDAO _DAO;

        public ServiciosMovimientoPago(IMovimientoPagoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public void ReprocesarPagosEnCartera(int idEmpresa, DateTime fechaPagos, DateTime fechaCartera)
        {
            throw new NotImplementedException("ReprocesarPagosEnCartera");
        }

        public void GenerarMovimientoCancelacion(long idMovimiento)
        {
            throw new NotImplementedException("GenerarMovimientoCancelacion");
        }

        public long EliminarMovimientoPagoYCancelar(long idEliminar,string motivoCancelacion,bool generarAbonoRojo=false,int idSAT = 0, string folioSustitucion = "", bool esChequeDevuelto = false, string etiquetaChequeDevuelto= "")
        {
            throw new NotImplementedException("EliminarMovimientoPagoYCancelar");
        }

        public void EliminarMovimientoPagoYCancelarComplemento(long idEliminar)
        {
            throw new NotImplementedException("EliminarMovimientoPagoYCancelarComplemento");
        }

        public void RegenerarPagos()
        {
            throw new NotImplementedException("RegenerarPagos");
        }

        public void AplicarPagosNoRelacionados(string ids)
        {
            throw new NotImplementedException("AplicarPagosNoRelacionados");
        }

        public IList<MovimientoPagoDetalleNoAplicado> ObtenerPagosNoRelacionados()
        {
            throw new NotImplementedException("ObtenerPagosNoRelacionados");
        }

        public IList<object> ObtenerVerificadorPagosAplicados(string hql)
        {
            throw new NotImplementedException("ObtenerVerificadorPagosAplicados");
        }

        public void AplicarPagosPendientesCartera(int idEmpresa, int idSucursal, string fechaInicio, string fechaFin)
        {
            throw new NotImplementedException("AplicarPagosPendientesCartera");
        }

        public IList<PagoPendienteAplicar> ObtenerPagosPendientesAplicarPantalla(int idEmpresa, int idSucursal, string fechaInicio, string fechaFin)
        {
            throw new NotImplementedException("ObtenerPagosPendientesAplicarPantalla");
        }

        public IList<object> ObtenerVerificadorPagosNoAplicados(string hql)
        {
            throw new NotImplementedException("ObtenerVerificadorPagosNoAplicados");
        }

        public long ObtenerIdMovimientoPagoNotaCredito(long idNotaCredito)
        {
            throw new NotImplementedException("ObtenerIdMovimientoPagoNotaCredito");
        }

        public void EliminarMovimientoPago(long idEliminar, bool validaComplemento = true, bool generoAbonoRojo=false)
        {
            throw new NotImplementedException("EliminarMovimientoPago");
        }

        public IList<MovimientoPago> ObtenerMovimientosPagosCliente(int idClient, int start, int limite,int idEmpresa,bool esCheque=false)
        {
            throw new NotImplementedException("ObtenerMovimientosPagosCliente");
        }

        public int ObtenerNumeroMovimientosPagosCliente(int idClient)
        {
            throw new NotImplementedException("ObtenerNumeroMovimientosPagosCliente");
        }

        public MovimientoPago ObtenerMovimientoPago(string json, string currentDB, bool grabarCXC = true)
        {
            throw new NotImplementedException("ObtenerMovimientoPago");
        }

        public MovimientoPago ObtenerMovimientoPago(MovimientoPago c, string currentDB)
        {
            throw new NotImplementedException("ObtenerMovimientoPago");
        }

        public IList<MovimientoPagoReporte> ObtenerMovimientosReporte(string query, bool soloPesos)
        {
            throw new NotImplementedException("ObtenerMovimientosReporte");
        }

        public int ObtenerIdcuentaTesoreria(int idBanco)
        {
            throw new NotImplementedException("ObtenerIdcuentaTesoreria");
        }
    }
}
