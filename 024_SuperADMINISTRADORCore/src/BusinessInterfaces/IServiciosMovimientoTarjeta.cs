/*
 * Declares the card movement service contract keyed by int, adding lookup by company, branch, date
 * and folio, next-folio and points queries, a card data search, saving points for a Venta,
 * inventory generation for a MovimientoTarjeta, cancellation, and a verifier detail list filtered
 * by string parameters.
 */
#region

using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

#endregion

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Servicios para el movimiento de tarjeta
    /// </summary>
    public interface IServiciosMovimientoTarjeta : IGenericServices<MovimientoTarjeta, int>
    {

        MovimientoTarjeta BuscarMovimientoTarjetaPorEmpresaSucursal(int idEmpresa, int idSucursal, DateTime fecha, int folio);
        int ObtenerSiguienteFolioMovimientoTarjetasSL(int idEmpresa, int idSucursal);
        int ObtenerPuntosPorArticulo(int idEmpresa,int idSucursal,long idArticulo);
        /// <summary>
        /// Every search parameter is optional, with the ids at 0 and the four card fields as
        /// optional text, so callers name only the fields they have.
        /// </summary>
        TarjetaDePuntos BuscarDatosTarjetaPuntos(int idEmpresa=0, int idSucursal=0, string codigoTarjeta="", string nombreTarjeta = "", string telefonoTarjeta="",string correoTarjeta="");
        /// <summary>
        /// Takes a Venta and returns a Venta, with esCancelacion choosing between the normal and
        /// the cancel case.
        /// </summary>
        Venta GuardarMovimientoTarjetadePuntos(Venta venta,TarjetaDePuntos tarjeta,bool esCancelacion);
        void GenerarMovimientosInventariodelCanje(MovimientoTarjeta _movimientoTarjeta);
        int CalcularPuntosNoAcumulados(Venta _venta);
        void CancelarMovimientoTarjetaSoloCanelar(MovimientoTarjeta mt, DateTime fechaCancelado);
        List<MovimientosTarjetaDetalleVerificador> ObtenerListaMovimientosdeTarjetaDetallePorParametros(string pFechaInicial,string pFechaFinal,string pEmpresa,string pSucursal,string pCodigoTarjeta,string pArticulo);
    }
}
