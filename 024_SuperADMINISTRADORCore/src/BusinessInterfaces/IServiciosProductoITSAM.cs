/*
 * Declares services over ProductoITSAM entities keyed by int. ActualizarSaldos returns an untyped
 * Array, the four ProcesoDeConcentracion variants take identical parameters and return nothing,
 * and the list reads take empresa, sucursal and a DateTime, some of them with a string filtro.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosProductoITSAM : IGenericServices<ProductoITSAM,int>
    {
        Array ActualizarSaldos(int idempresa, int idsucursal, int idAlmacen, DateTime fechaInicioCarga, DateTime fechaFinCarga);

        void ProcesoDeConcentracion(int idempresa, int idsucursal, int idlinea, int idcategoria, int idsubcategoria, int idcolor, int idModelo,
                                    DateTime fechaProceso, string versiones);
        void ProcesoDeConcentracionConDetallePorSeparado(int idempresa, int idsucursal, int idlinea, int idcategoria, int idsubcategoria, int idcolor, int idModelo,
                                    DateTime fechaProceso, string versiones);
        IList<ProductoITSAM> ObtenerListaConcentracionCompleta(int idempresa, int idsucursal,DateTime fecha);
        IList<ProductoITSAM> ObtenerListaConcentracionProducto(int idempresa, int idsucursal, string filtro, DateTime fecha);
        /// <summary>
        /// The year range arrives as two ints, anioini and anio_fin, and itsam as a string.
        /// </summary>
        void PonerEstatusNoProcesado(int idempresa, int idsucursal, int anioini, int anio_fin, int categoria, int subcategoria, string itsam);

        IList<string> ObtenerListaItsam(string filtro,int idEmpresa,int idSucursal);

        /// <summary>
        /// Takes the same arguments as ObtenerListaConcentracionProducto but returns one
        /// ProductoITSAM instead of a list.
        /// </summary>
        ProductoITSAM ObtenerListaConcentracionProductoSL(int idempresa, int idsucursal, string filtro, DateTime fecha);

        /// <summary>
        /// Its parameter list matches ProcesoDeConcentracion exactly, so only the method name
        /// chooses between the two.
        /// </summary>
        void ProcesoDeConcentracionSL(int idempresa, int idsucursal, int idlinea, int idcategoria, int idsubcategoria, int idcolor, int idModelo,
                                    DateTime fechaProceso, string versiones);
        void ProcesoDeConcentracionConDetallePorSeparadoSL(int idempresa, int idsucursal, int idlinea, int idcategoria, int idsubcategoria, int idcolor, int idModelo,
                                    DateTime fechaProceso, string versiones);
    }
}
