using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for inventory costing records: kardex regeneration, negative issues, reports and
    /// query builders. Methods ending in Query or SQL return SQL text rather than results.
    /// </summary>
    public interface IArticuloCosteoDAO : IGenericDAO<ArticuloCosteo, long>
    {
        #region Métodos Personalizados

        #region Metodos para Regenerar Kardex
        
        /// <summary>
        /// Builds, without running, the SQL that records a global average-cost adjustment.
        /// Inventory is valued with entry and exit concept ids. Sucursales to exclude and
        /// categories are passed as lists in text form. For example, a stock of 10 moving from cost
        /// 5.00 to 5.50 gives a value difference of 5.00.
        /// </summary>
        string GeneraciondeQueryParaRegistrodeAjustedeCostoGlobal(int idempresa, int idSucursal, int idCuentaInventario, int idConceptoEntrada,
                                                                   int idConceptoSalida, long idArticulo, decimal costoAnterior,
                                                                   decimal costoPromedio, decimal existencia, string fechaMovto,
                                                                   int idUsuario, string claveArticulo, string sucursalesExcluir,
            string categorias, bool porEntradasXCompra= false);


        /// <summary>
        /// Obtiene Bitacora de Costo Promedio Global
        /// </summary>
        string ObtenerBitacoraCostoPromedioGloal(int idEmpresa, int idCuentaInventario, string claveArticulo, string categoria, string fechaInicial , string fechaFinal, string idUsuario = "0");        
        /// <summary>
        /// Obtiene articulos con variación en el costo promedio en general para recalcular (regenerar entradas)
        /// </summary>
        string ObtenerQueryParaListadeArticulosConCostoPromedioGlobal(int idEmpresa,string sucursalesExcluir, int idCuentaInventario, string claveArticulo, string categoria,
                                                                      string fechaInicial, string fechaFinal, bool aplicar = false, string conceptos = "", string cuentas = "", string idUsuario="0");
        
        /// <summary>
        /// Returns the SQL form of ExistenSalidasDespuesDeEntrada for the same entry, so that both
        /// must stay in step.
        /// </summary>
        string ExistenSalidasDespuesDeEntradaSQL(ArticuloCosteo Entrada);

        /// <summary>
        /// Returns the SQL text of the delete. Unlike EliminarListaArticuloCosteoARegenerarKardex,
        /// this one also accepts categories.
        /// </summary>
        string QueryEliminarListaArticuloCosteoARegenerarKardex(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string idArticulo, string linea, string subLinea, string categorias);


        #endregion Metodos para Regenerar Kardex

        #region Metodos para saber si una salida es en negativo

            /// <summary>
            /// Obtiene un query que te generar una tabla con el Id de la Salida, el id del Articulo una marca de si es en negativo o no y costo en 0 y el orden asignado.
            /// </summary>
            /// <param name="tipoCosteo"> si esta en promedio global, entradas por compra, pedimento </param>
            string ObtenerQueryParaIdsSalidasEnNegativo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, bool asc = true, enumTipoCosteoArticulo tipoCosteo = Core.enumTipoCosteoArticulo.Ninguno);

        #endregion Metodos para saber si una salida es en negativo

        #region Métodos Reportes

            /// <summary>
            /// Takes parameters already gathered in an untyped ArrayList, so element order and
            /// types must match what the implementation reads.
            /// </summary>
            List<ArticuloExistencia> ObtenerListadeExistenciasPorParametrosLotes(System.Collections.ArrayList listaExistencias, int tipoExistencias, bool obtenerCosto = false, int _orderByy = 0, bool incluirCerosConTodos = false);

            /// <summary>
            /// Obtiene un query que te generar una tabla con las existencias.
            /// </summary>
            string ObtenerQueryParaListadeExistenciasLotesPedimentosPorParametrosSQL(string fechaInicial, int tipoExistencias, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string idArticulo, bool asc = true, string idCategoria = "", int _orderByy = 1, string proveedorAsignado = "", string nombreArticulo = "", bool obtenerCosto = false, bool sqlCalculo = false, string todasLasLineas = "", string tipoArticulo = "");

            /// <summary>
            /// Obtiene el ultimo registro de costo en el articulo
            /// </summary>
            decimal ObtenerUltimoRegistroConCosto(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo);

            /// <summary>
            /// Obtiene los registros de ArticuloCosteo para un articulo definido y controlar sus costos
            /// </summary>
            /// <param name="asc"> ordenamiento </param>
            List<ArticuloCosteo> ObtenerListaArticuloCosteoPorArticulo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo,
                                                                        bool asc = true, int anio = 0, DateTime? fechaInicial = null, DateTime? fechaFinal = null,
                                                                        string conceptosES = "", string cantidad = "", string costo = "", string origenDestino = "");

            /// <summary>
            /// Obtiene los registros de ArticuloCosteo por parametros
            /// </summary>
            /// <param name="asc"> ordenamiento </param>
            List<ArticuloCosteo> ObtenerListaArticuloCosteoPorParametros(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string idLinea,
                                            string idSubLinea, string idConceptoES, string idArticulo, decimal cantidad, decimal costoUnitario,
                                            bool asc = true, int anio = 0, bool incluirCancelados = false, bool _validarCantidad = false, bool _validarCosto = false, string origenDestino = "", int ordenados = 1, string conceptosAExcluir="");

            /// <summary>
            /// Obtiene los registros de ArticuloCosteo por movimientoID
            /// </summary>
            List<ArticuloCosteo> ObtenerListaArticuloCosteoPorMovInvDet(Int64 idMID);

            /// <summary>
            /// Obtiene las compras de un articulo en lo listado
            /// </summary>
            List<ArticuloCosteo> ObtenerCompras(int idEmpresa, int idSucursal, int idCuentaInventario, Int64 idArticulo, bool asc = true, IStatelessSession SlSession = null);

            /// <summary>
            /// obtiene las ventas por compra
            /// </summary>
            List<ArticuloCosteo> ObtenerVentasXCompra(Int64 idArticuloCosteo);

            /// <summary>
            /// Obtiene las existencias por sucursal de un articulo
            /// </summary>
            List<ArticuloExistencia> ObtenerListadeExistenciasPorParametros(string fechaInicial, int tipoExistencias, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string idArticulo,
                                                    bool asc = true, string idCategoria = "", int _orderByy = 1, string proveedorAsignado = "", string nombreArticulo = "", bool obtenerCosto = false);
            /// <summary>
            /// Obtiene las existencias por sucursal de un articulo
            /// </summary>
            List<ArticuloExistencia> ObtenerListadeExistenciasPorParametros(string fechaInicial, int tipoExistencias, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string idArticulo,
                                                    bool asc = true, string idCategoria = "", int _orderByy = 1, string proveedorAsignado = "", string nombreArticulo = "", bool obtenerCosto = false, bool sqlCalculo =true);
            
            /// <summary>
            /// Obtiene la existencia de un articulo 
            /// </summary>
            decimal ObtenerExistenciaArticulo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, IStatelessSession SlSession = null);
            /// <summary>
            /// Obtiene la existencia inicial de un articulo en un año
            /// </summary>
            /// <param name="anio"> año largo</param>
            decimal ObtenerExistenciaArticuloInicialAnio(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, int anio);

            /// <summary>
            /// Obtiene el ultimo costo de compra o el costo de la entrada del articulo
            /// </summary>
            decimal ObtenerUltimoCostoCompra(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, DateTime? aFecha = null);

            /// <summary>
            /// Obtiene el articulo costeo ultimo registro
            /// </summary>
            ArticuloCosteo ObtenerUltimoRegistro(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo);

            /// <summary>
            /// Valida si existen salidas despues de la entrada, esto para evitar el resago de salidad con costo 0
            /// Regresa un false cuando no existen otras salidas despues.
            /// </summary>
            bool ExistenSalidasDespuesDeEntrada(ArticuloCosteo Entrada);            
            
            /// <summary>
            /// Obtiene los ids de movimiento de inventario detalle de la salida seleccionada que es en negativo
            /// </summary>
            /// <param name="asc">
            /// asc false = descendente true = ascendente
            /// </param>
            List<int> ObtenerIdsSalidasEnNegativo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, bool asc = true, enumTipoCosteoArticulo tipoCosteo = Core.enumTipoCosteoArticulo.Ninguno); 
            /// <summary>
            /// Obtiene el articulo costeo ultimo registro
            /// </summary>
            ArticuloCosteo ObtenerUltimoRegistroFecha(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, DateTime fecha);

            /// <summary>
            /// Obtiene los registros de ArticuloCosteo por movimientoID CANCELAR
            /// </summary>
            List<ArticuloCosteo> ObtenerListaArticuloCosteoPorMovInvDetCancelar(Int64 idMID);

            /// <summary>
            /// Elimina los registros de ArticuloCosteo que son necesarios regenerar su costo en el sistema
            /// </summary>
            bool EliminarListaArticuloCosteoARegenerarKardex(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string idArticulo, string linea, string subLinea);
        
            /// <summary>
            /// Obtiene las existencias por sucursal de un articulo
            /// </summary>
            List<ArticuloExistenciaPorColumna> ObtenerListadeExistenciasPorSucursalEnColumna(string fechaInicial, int tipoExistencias, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string idArticulo,
                                                                        bool asc = true, string idCategoria = "", int _orderByy = 1, string proveedorAsignado = "", string nombreArticulo = "");
            /// <summary>
            /// The percentage is passed as text, and _unSoloTotal collapses the output into a
            /// single total.
            /// </summary>
            List<ArticuloCostoVentaAcumulado> ObtenerListadeVentasCosteadasPorLineaSubLinea(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string conceptoVenta,
                                                                        string idArticulo, bool asc = true, bool _unSoloTotal = false, string porcentaje = "");

            /// <summary>
            /// Totals variant of the costed sales list, without the single-total switch.
            /// </summary>
            List<ArticuloCostoVentaAcumulado> ObtenerListadeVentasCosteadasTotales(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string conceptoVenta,
                                                                        string idArticulo, bool asc = true, string porcentaje = "");
            /// <summary>
            /// Obtiene las compras de un articulo en lo listado incluyendo las entradas por cancelacion de factura
            /// </summary>
            List<ArticuloCosteo> ObtenerComprasyEntradasporCancelacion(int idEmpresa, int idSucursal, int idCuentaInventario, Int64 idArticulo, bool asc = true, IStatelessSession SlSession = null);
            /// <summary>
            /// Reportes de listado de tomadeinventario fisico
            /// </summary>
            List<ArticuloExistencia> ObtenerListadoParaTomadeInventarioFisicoConExistenciayCostoPorParametros(int tipoExistencias, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string idArticulo);
            /// <summary>
            /// Obtener Lista de Anios para profit temporal
            /// </summary>
            List<object> ObtenerListadeAniosConsultaPorArticulo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo);
            /// <summary>
            /// When porImportes is true the columns hold amounts instead of quantities.
            /// </summary>
            List<ArticuloVentaPorCantidadEnColumna> ObtenerListadeVentaporCantidadPorSucursalEnColumna(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string conceptoVenta,
                                                                        string idArticulo, bool asc = true, bool porImportes = false);

            /// <summary>
            /// Accumulated counterpart of the per-branch column report, with the same arguments.
            /// </summary>
            List<ArticuloVentaPorCantidadEnColumna> ObtenerListadeVentaporCantidadPorSucursalEnColumnaAcumulado(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string conceptoVenta,
                                                                        string idArticulo, bool asc = true, bool porImportes = false);
            /// <summary>
            /// Costea Salidas en Negativo
            /// </summary>
            bool CostearSalidaEnNegativodesdeArticuloCosteo(Int64 idMid, decimal costoAsignar);

            /// <summary>
            /// Reads last-purchase costs as of fechaInicial, with no end date.
            /// </summary>
            List<ArticuloExistencia> ObtenerListadeCostosUltimaCompraPorParametros(string fechaInicial, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string idArticulo);
            
            /// <summary>
            /// ObtieneEntradasFit
            /// </summary>
            List<ArticuloCosteoFit> ObtenerEntradasFit(int idEmpresa, int idSucursal, int idCuentaInventario, Int64 idArticulo, bool asc = true, IStatelessSession SlSession = null);
           

        #endregion Métodos Reportes

            #region Queries Reportes

                /// <summary>
                /// Query builder behind the costed sales list. It adds three sort keys, where 0 is
                /// the default, plus series, folio, customer group and seller filters. The list
                /// method does not expose these extras.
                /// </summary>
                string ObtenerQueryParaListadeVentasCosteadasPorLineaSubLinea(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string conceptoVenta,
                                                                                          string idArticulo, bool asc = true, bool _unSoloTotal = false, string porcentaje = "", int ordenadoPrimeroPor = 0, int ordenadoDespuesPor1 = 0, int ordenadoDespuesPor2 = 0,
                                                                                          string categoriaArticulo = "", bool soloFacturasCostoCero = false, bool fusionarDatosSucursales = false, string series = "", string folios = "", bool esPorPantalla = false,
                                                                                          string nombreEmpresa = "", string grupoClientes ="",string vendedorTrabajador="");

                /// <summary>
                /// Query builder behind the totals list, with the same extra filters as the
                /// line/subline builder.
                /// </summary>
                string ObtenerQueryToListadeVentasCosteadasTotales(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string conceptoVenta,
                                                                                   string idArticulo, bool asc = true, string porcentaje = "", int ordenadoPrimeroPor = 0, int ordenadoDespuesPor1 = 0, int ordenadoDespuesPor2 = 0,
                                                                                   string categoriaArticulo = "", bool soloFacturasCostoCero = false, bool fusionarDatosSucursales = false, string series = "", string folios = "", bool esPorPantalla = false,
                                                                                   string nombreEmpresa = "", string grupoClientes="", string vendedorTrabajador="");

                /// <summary>
                /// Obtiene la queryde las existencias por sucursal de un articulo en queueda una colummna para cada sucursal
                /// </summary>
                string ObtenerQueryParaListadeExistenciasPorSucursalEnColumna(string fechaInicial, int tipoExistencias, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string idArticulo,
                                                                                            bool asc = true, string idCategoria = "", int _orderByy = 1, string proveedorAsignado = "", string nombreArticulo = "");


                /// <summary>
                /// Defaults the outgoing document type key to "21". Callers that use another key
                /// must pass it explicitly.
                /// </summary>
                string ObtenerQueryParaListadePendientesPorEntregar(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string conceptoVenta,
                                                                                          string categoriaArticulo, string claveCliente, string claveTipoComprobante, string serieComprobantes, string folioComprobantes,
                                                                                          string idArticulo, bool asc = true, bool _unSoloTotal = false, string porcentaje = "", bool unSoloRango = false, int _ordenadoPrimeroPor = 0,
                                                                                          int _ordenadoDespuesPor1 = 0, int _ordenadoDespuesPor2 = 0, bool esResguardo = false, string claveTipoComprobanteSalida = "21");
                
                /// <summary>
                /// Detail variant of the pending deliveries query, without the outgoing document
                /// type parameter.
                /// </summary>
                string ObtenerQueryParaListadePendientesPorEntregarDetalleEntregas(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string conceptoVenta,
                                                                                          string categoriaArticulo, string claveCliente, string claveTipoComprobante, string serieComprobantes, string folioComprobantes,
                                                                                          string idArticulo, bool asc = true, bool _unSoloTotal = false, string porcentaje = "", bool unSoloRango = false, int _ordenadoPrimeroPor = 0,
                                                                                          int _ordenadoDespuesPor1 = 0, int _ordenadoDespuesPor2 = 0, bool esResguardo = false);

                /// <summary>
                /// Query builder behind ObtenerListadeCostosUltimaCompraPorParametros, which adds
                /// sort and supplier filters.
                /// </summary>
                string ObtenerQueryParaListadeCostosUltimaCompraPorParametros(string fechaInicial, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string idArticulo, bool asc = true,
                        string _categoriaArticulo = "", int orderByy = 1, string proveedorAsignado = "", string nombreArticulo = "");

                /// <summary>
                /// Metodo que genera el query para consultar resultados de las existencias, con base en el tipo de existencias gerneran un query diferente se cambian los parametros de cada query
                /// </summary>
                /// <param name="proveedorAsignado">Proveedor Asignado</param>

                string ObtenerQueryListadeExistenciasPorSucursalPorCuentaDeInventario(string fechaInicial, int tipoExistencias, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea,
                                                                                                            string idArticulo, bool asc = true, string _categoriaArticulo = "", int orderByy = 1, string proveedorAsignado = "", string nombreArticulo = "");

                /// <summary>
                /// Genera un query de kardex con los parametros especificados
                /// </summary>
                /// <param name="asc"> Asc true : ascendente false descendente </param>
                string ObtenerQueryParaKardexPorParametros(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string idConceptoES,
                                                            string idArticulo, decimal cantidad, decimal costoUnitario, bool asc = true, int anio = 0, bool incluirCancelados = false, bool _validarCantidad = false, 
                                                            bool _validarCosto = false, string origenDestino = "", int orderByy = 1, string ssubLinea = "", string ssSubLinea="", string sssSubLinea="", string ssssSubLinea = "", string proveedorAsignado= "", string idCategoria = "", int linasPorEmpresa = 1);
                
                
                /// <summary>
                /// Passing non-zero heredity ids lets data from another company or branch be used.
                /// Zero leaves it unused.
                /// </summary>
                string ObtenerQueryParaListadoParaTomadeInventarioFisicoConExistenciayCostoPorParametros(int tipoExistencias, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string idArticulo,
                                                                            string categoriaArticulo, int ordenadoPrimeroPor, int ordenadoDespuesPor1, int ordenadoDespuesPor2, string proveedorArticulo, bool soloArticulosenlaSucursal, int idEmpresaHereda = 0, int idSucursalHereda = 0);

                /// <summary>
                /// Takes numeric ids, unlike the global average query, which takes text ids and
                /// excluded branches.
                /// </summary>
                string ObtenerQueryParaListadeArticulosConCostoPromedioPonderado(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, string fechaInicial, string fechaFinal, 
                                                                                    bool aplicar = false, string conceptos = "", string cuentas = "");
                /// <summary>
                /// The cost-source flags are separate switches. contenido defaults to 1, which acts
                /// as a neutral multiplier for contents.
                /// </summary>
                string ObtenerQueryParaListadeExistenciasPorParametrosSQL(string fechaInicial, int tipoExistencias, string idEmpresa, string idSucursal, string idCuentaInventario, string linea, string subLinea, string idArticulo, bool asc = true, string idCategoria = "", 
                                                                            int _orderByy = 1, string proveedorAsignado = "", string nombreArticulo = "", bool obtenerCosto = false, bool sqlCalculo = false,
                                                                            string todasLasLineas = "", string tipoArticulo = "", bool usarCostosdeReposicion =false, int contenido = 1, bool usarCostosdeUltimaCompra = false, string nombreEmpresa="");

                /// <summary>
                /// Obtiene las existencias por sucursal de un articulo
                /// </summary>
                List<ArticuloExistencia> ObtenerListadeExistenciasPorParametros(System.Collections.ArrayList listaExistencias, int tipoExistencias, bool obtenerCosto = false, int _orderByy = 0, bool incluirCerosConTodos = false,
                                                                                    int contenido = 1, bool recortarNombre = false);

                /// <summary>
                /// Obtiene las existencias por sucursal de un articulo
                /// </summary>
                List<ArticuloExistencia> ObtenerListadeExistenciasPorParametrosProduccion(System.Collections.ArrayList listaExistencias, int tipoExistencias, bool obtenerCosto = false, int _orderByy = 0, bool incluirCerosConTodos = false);

                #endregion Queries Reportes
        #endregion
    }
}
