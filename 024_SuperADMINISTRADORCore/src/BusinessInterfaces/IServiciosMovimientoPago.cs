/*
 * Declares the service contract for MovimientoPago on top of IGenericServices keyed by long,
 * adding deletion and cancellation variants, reprocessing and application of pending payments,
 * paged client queries, verifier reports that return IList<object>, and building a MovimientoPago
 * from JSON text or from an existing instance.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;

#endregion

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosMovimientoPago : IGenericServices<MovimientoPago, long>
    {
        void ReprocesarPagosEnCartera(int idEmpresa, DateTime fechaPagos, DateTime fechaCartera);
        void GenerarMovimientoCancelacion(long idMovimiento);
        /// <summary>
        /// Returns a long; every parameter after motivoCancelacion is optional, with
        /// generarAbonoRojo and esChequeDevuelto false, idSAT 0, and folioSustitucion and
        /// etiquetaChequeDevuelto as optional text.
        /// </summary>
        long EliminarMovimientoPagoYCancelar(long idEliminar,string motivoCancelacion,bool generarAbonoRojo=false,int idSAT = 0, string folioSustitucion = "", bool esChequeDevuelto = false, string etiquetaChequeDevuelto= "");
        void EliminarMovimientoPagoYCancelarComplemento(long idEliminar);
        void RegenerarPagos();
        void AplicarPagosNoRelacionados(string ids);
        IList<MovimientoPagoDetalleNoAplicado> ObtenerPagosNoRelacionados();
        IList<object> ObtenerVerificadorPagosAplicados(string hql);
        void AplicarPagosPendientesCartera(int idEmpresa, int idSucursal, string fechaInicio, string fechaFin);
        IList<PagoPendienteAplicar> ObtenerPagosPendientesAplicarPantalla(int idEmpresa, int idSucursal, string fechaInicio, string fechaFin);
        IList<object> ObtenerVerificadorPagosNoAplicados(string hql);
        long ObtenerIdMovimientoPagoNotaCredito(long idNotaCredito);
        void EliminarMovimientoPago(long idEliminar, bool validaComplemento = true, bool generoAbonoRojo=false);
        /// <summary>
        /// Pages with start and limite and filters by idEmpresa and esCheque, while
        /// ObtenerNumeroMovimientosPagosCliente receives only idClient and none of those extra
        /// arguments.
        /// </summary>
        IList<MovimientoPago> ObtenerMovimientosPagosCliente(int idClient, int start, int limite,int idEmpresa,bool esCheque=false);
        int ObtenerNumeroMovimientosPagosCliente(int idClient);
        /// <summary>
        /// One overload takes JSON text, with grabarCXC defaulting to true, and the other takes an
        /// existing MovimientoPago; both need currentDB.
        /// </summary>
        MovimientoPago ObtenerMovimientoPago(string json, string currentDB, bool grabarCXC = true);
        MovimientoPago ObtenerMovimientoPago(MovimientoPago c, string currentDB);
        IList<MovimientoPagoReporte> ObtenerMovimientosReporte(string query, bool soloPesos);
        int ObtenerIdcuentaTesoreria(int idBanco);


    }
}
