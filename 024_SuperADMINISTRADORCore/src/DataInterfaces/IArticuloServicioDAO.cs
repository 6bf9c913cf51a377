/*
 * Data-access contract for ArticuloServicio records keyed by long, covering tax list, class, line,
 * code checks, costing type, kit components and searches.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IArticuloServicioDAO : IGenericDAO<ArticuloServicio, long>
    {
        int ObtenerImpuestoLista(long idArticulo);
        ClaseArticulo ObtenerClaseArticulo(int empresa, int sucursal, string claveArticulo);
        List<ArticuloServicio> ObtenerArticulosPorIdSucursal(int idSucursal);
        bool VerificaExisteNivel(int idEmpresa, int idSucursal, Int64 Clave);        
        Linea ObtenerLineaArticulo(Int64 idArticuloServicio);
        /// <summary>
        /// The article id is long while company and branch are int.
        /// </summary>
        bool verificarCodigoPorEmpresaSucursal(long idArticulo, string codigo, int empresa, int sucursal);
        
        int TotalArticulosSucursal(int idEmpresa, int idSucursal);
        void EliminarArticuloClienteRelacionado(int idArticulo);

        #region costeo articulo
        /// <summary>
        /// Returns the enumTipoCosteoArticulo value for the article.
        /// </summary>
        enumTipoCosteoArticulo ObtenerCosteoArticulo(long idArticulo);
        #endregion
        #region Metodo para articulo KIT
        List<ArticuloKIT> ObtenerComponentesKIT(long idArticulo);
        #endregion


        /// <summary>
        /// Returns object, so callers must cast to the type they expect; the transaction has no
        /// default and must be passed, while the trailing flag and ids default to false and 0.
        /// </summary>
        object BusquedaGenericaSQL(string textoBusqueda, string campos, int limite, string where, SqlTransaction sqlTrans,
                                        int idUsuario, bool manejaExistencia = false, int idEmpresa = 0, int idSucursal = 0, int idCuentaInv = 0);

        /// <summary>
        /// The long-only overload below searches without branch; a call like
        /// BuscarArticuloPorClaves(5) binds there because this one needs company, branch and key.
        /// </summary>
        ArticuloServicio BuscarArticuloPorClaves(int idEmpresa, int idSucursal, string clave, bool esParaArticulos = false, bool esUltimoRegistro = false,
            string categoriasPermiso = "", bool manejaClaveNumerica = false);
        /// <summary>
        /// Busca articulo servicio sin diferencia de sucursal
        /// </summary>
        ArticuloServicio BuscarArticuloPorClaves(long idArticulo);

    }
}
