/*
 * Builds three inventory reports against the current user's database: stock per branch split
 * across inventory accounts, sales per branch laid out in columns, and stock valued at last
 * purchase cost. Each method gets the "ServiciosBaseDatos" service from the Spring context and the
 * open SqlTransaction for the session's database. It then either takes a ready list from _DAO or
 * asks _DAO for SQL text, runs it, and maps each DataTable row by column position into a report
 * object. Because the mapping is positional, the column order of the SQL that _DAO produces must
 * match the indexes read here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo : ServiciosBarraBotones<ArticuloCosteo, long>,
        IServiciosArticuloCosteo
    {

        #region Attributes

        /// <summary>
        /// Every report goes through this object, either for finished lists or for the SQL text
        /// that is run here.
        /// </summary>
        private IArticuloCosteoDAO _DAO;
        /// <summary>
        /// Its currentDataBase picks which transaction NHibernateHelper returns in each method
        /// below.
        /// </summary>
        private SessionManager sm = new SessionManager();//Para poder conocer la base de datos actual del usuario

        #endregion //Attributes

        /// <summary>
        /// Returns one row per article with its stock split into general and held ("resguardo")
        /// quantities according to each inventory account's RestarExistencias flag. With
        /// soloResguardos set, only rows that have a held quantity are returned.
        /// </summary>
        public List<ArticuloExistenciaResguardosDisponible> ObtenerListadeExistenciasPorSucursalPorCuentaDeInventario(string fechaInicial, int tipoExistencias, string idEmpresa, string idSucursal,
            string idCuentaInventario, string linea, string subLinea, string idArticulo, bool asc = true, string idCategoria = "", int orderByy = 1, string _proveedorAsignado = "", string nombreArticulo = "",
            string tipoArticulo = "", bool soloResguardos = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicesBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // All queries in this method run inside the transaction already open for the user's
            // current database.
            SqlTransaction localTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<ArticuloExistenciaResguardosDisponible> listado = new List<ArticuloExistenciaResguardosDisponible>();

            string filtroCuentas = string.Empty;
            // Builds the account filter from the comma-separated keys. Each piece is trimmed of
            // spaces and single quotes, and only pieces that parse as integers are kept, so "'3',
            // 5,x" becomes "where clave in (3,5)". If nothing parses, no filter is added and every
            // account is read.
            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                List<string> clavesValidas = new List<string>();
                foreach (string clave in idCuentaInventario.Split(','))
                {
                    int claveNumerica;
                    if (int.TryParse(clave.Trim(' ', '\''), out claveNumerica))
                    {
                        clavesValidas.Add(claveNumerica.ToString());
                    }
                }
                if (clavesValidas.Count > 0)
                {
                    filtroCuentas = "where clave in (" + string.Join(",", clavesValidas) + ")";
                }
            }
            // The ordering fixes which flag governs which quantity column below. The first
            // returned account's flag applies to column 21, and the second's applies to column 23.
            string queryCuentas = "Select id, Clave, Nombre,RestarExistencias From CuentaInventario " + filtroCuentas + " Order by RestarExistencias,Clave";

            List<string> encabezados = new List<string>();
            List<bool> restarExistencias = new List<bool>();
            // Each element is an object[] in the selected order: id, Clave, Nombre,
            // RestarExistencias.
            ArrayList cuentas = (ArrayList)_DAO.FindObjectsByQuery(queryCuentas, 1);
            foreach (object[] cuenta in cuentas)
            {
                string nombreCuenta = cuenta.GetValue(2).ToString();
                // Headers are cut to at most 8 characters, so "Consignacion" becomes "Consigna".
                int longitud = nombreCuenta.Length;
                if (longitud > 8)
                {
                    longitud = 8;
                }
                bool restar = false;
                // The flag is read as text and is true only for "True". An empty value leaves it
                // false.
                if (!string.IsNullOrEmpty(cuenta.GetValue(3).ToString()))
                {
                    restar = cuenta.GetValue(3).ToString() == "True";
                }
                restarExistencias.Add(restar);
                encabezados.Add(nombreCuenta.Substring(0, longitud));
            }

            // The returned SQL is run as is, and its result columns are read by fixed index in the
            // loop below.
            string query = _DAO.ObtenerQueryListadeExistenciasPorSucursalPorCuentaDeInventario(fechaInicial,
                tipoExistencias, idEmpresa, idSucursal, idCuentaInventario, linea, subLinea, idArticulo, asc, idCategoria, orderByy, "", nombreArticulo);
            var dataTableResultados = servicesBaseDatos.ObtenerDataTable(localTransaction, query);
            if (dataTableResultados.Rows.Count > 0)
            {
                foreach (DataRow item in dataTableResultados.Rows)
                {
                    ArticuloExistenciaResguardosDisponible nuevo = new ArticuloExistenciaResguardosDisponible();
                    // Positional mapping: 0/1 company, 3/4 branch, 6/7 account, 19/20 category,
                    // 9–11 and 13 line, 14/15 article, 18 unit of measure. int.Parse throws if any
                    // key column comes back empty.
                    nuevo.IdEmpresaClave = int.Parse(item[0].ToString());
                    nuevo.IdEmpresaNombre = item[1].ToString();
                    nuevo.IdSucursalClave = int.Parse(item[3].ToString());
                    nuevo.IdSucursalNombre = item[4].ToString();
                    nuevo.IdCuentaInventarioClave = int.Parse(item[6].ToString());
                    nuevo.IdCuentaInventarioNombre = item[7].ToString();
                    nuevo.IdCategoriaClave = int.Parse(item[19].ToString());
                    nuevo.IdCategoriaNombre = item[20].ToString();
                    nuevo.LineaClave = int.Parse(item[9].ToString());
                    nuevo.LineaNombre = item[10].ToString();
                    nuevo.LineaImpresion = item[11].ToString();
                    nuevo.LineaImpresionNombre = item[13].ToString();
                    nuevo.ArticuloClave = item[14].ToString();
                    nuevo.ArticuloNombre = item[15].ToString();
                    if (!string.IsNullOrEmpty(item[18].ToString()))
                    {
                        nuevo.UnidadMedidaNombre = item[18].ToString();
                    }

                    // The length check lets queries that return fewer columns skip this quantity
                    // instead of failing on a missing index.
                    if (item.ItemArray.Length >= 22 && !string.IsNullOrEmpty(item[21].ToString()))
                    {
                        decimal cantidad = decimal.Parse(item[21].ToString());
                        // When the first account subtracts stock, its quantity counts as held and
                        // lowers the total; otherwise it counts as general and raises it.
                        if (restarExistencias.Count >= 1 && restarExistencias[0])
                        {
                            nuevo.ExistenciaEnResguardo += cantidad;
                            nuevo.TotalExistencia -= cantidad;
                        }
                        else
                        {
                            nuevo.ExistenciaGeneral += cantidad;
                            nuevo.TotalExistencia += cantidad;
                        }
                    }

                    if (item.ItemArray.Length >= 23 && !string.IsNullOrEmpty(item[22].ToString()))
                    {
                        nuevo.Costo = decimal.Parse(item[22].ToString());
                    }

                    if (item.ItemArray.Length >= 24 && !string.IsNullOrEmpty(item[23].ToString()))
                    {
                        decimal cantidad = decimal.Parse(item[23].ToString());
                        // Same rule for the second account. For example, column 21 = 10 and column
                        // 23 = 4 with flags [false, true] give general 10, held 4, total 6.
                        if (restarExistencias.Count >= 2 && restarExistencias[1])
                        {
                            nuevo.ExistenciaEnResguardo += cantidad;
                            nuevo.TotalExistencia -= cantidad;
                        }
                        else
                        {
                            nuevo.ExistenciaGeneral += cantidad;
                            nuevo.TotalExistencia += cantidad;
                        }
                    }

                    // Available stock is taken as the total computed above.
                    nuevo.ExistenciaDisponible = nuevo.TotalExistencia;
                    // Every row references the same header list instance, so changing it through
                    // one row changes it for all.
                    nuevo.NombreEncabezado = encabezados;
                    // Valued at cost, for example total 6 × cost 2.5 = 15.
                    nuevo.ImporteACosto = nuevo.Costo * nuevo.TotalExistencia;

                    // Rows with no general, in-transit or held quantity are dropped. With
                    // soloResguardos, rows whose held quantity is zero are dropped as well.
                    if (nuevo.ExistenciaGeneral != 0 || nuevo.ExistenciaEnTransito != 0 || nuevo.ExistenciaEnResguardo != 0)
                    {
                        if (!soloResguardos || nuevo.ExistenciaEnResguardo != 0)
                        {
                            listado.Add(nuevo);
                        }
                    }
                }
            }
            return listado;
        }

        /// <summary>
        /// Returns sales per article with branches as columns. When the configuration flag requires
        /// it, only articles whose first header names one of the user's branches are kept.
        /// </summary>
        public List<ArticuloVentaPorCantidadEnColumna> ObtenerListadeVentaporCantidadPorSucursalEnColumna(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal,
            string idCuentaInventario, string linea, string subLinea, string conceptoVenta, string idArticulo, bool asc = true, bool porImportes = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicesBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction localTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<ArticuloVentaPorCantidadEnColumna> listadoCompleto = new List<ArticuloVentaPorCantidadEnColumna>();
            List<ArticuloVentaPorCantidadEnColumna> listado = new List<ArticuloVentaPorCantidadEnColumna>();
            List<ArticuloVentaPorCantidadEnColumna> listadoConPermiso = new List<ArticuloVentaPorCantidadEnColumna>();
            // The user id comes from the web session; a missing or non-numeric "idUsuario" throws
            // here.
            int idUsuario = int.Parse(HttpContext.Current.Session["idUsuario"].ToString());

            bool soloSucursalesConPermiso = false;
            // The "Diversos" setting turns branch filtering on; when no value is returned,
            // filtering stays off.
            dynamic diversos = servicesBaseDatos.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", localTransaction);
            if (diversos != null)
            {
                soloSucursalesConPermiso = Convert.ToBoolean(diversos.ToString());
            }

            List<int> idsSucursales = new List<int>();
            List<string> nombresSucursales = new List<string>();
            // Loads the branches assigned to this user. In the result, index 2 is read as the
            // branch id and index 3 as the branch name.
            DataTable sucursalesUsuario = servicesBaseDatos.ObtenerDataTable(localTransaction,
                "Select usu.*,suc.nombre from tblUsuarioSucursales usu inner join tblSucursales suc on suc.id = usu.idSucursal where idUsuario = " + idUsuario.ToString());
            foreach (DataRow item in sucursalesUsuario.Rows)
            {
                idsSucursales.Add(int.Parse(item[2].ToString()));
                nombresSucursales.Add(item[3].ToString());
            }

            if (soloSucursalesConPermiso)
            {
                listadoCompleto = _DAO.ObtenerListadeVentaporCantidadPorSucursalEnColumna(fechaInicial, fechaFinal, idEmpresa, idSucursal, idCuentaInventario, linea, subLinea, conceptoVenta, idArticulo, asc, porImportes);
                foreach (ArticuloVentaPorCantidadEnColumna articulo in listadoCompleto)
                {
                    // The match is an exact string comparison between the article's first header
                    // and the user's branch names.
                    if (nombresSucursales.IndexOf(articulo.NombreEncabezado[0]) != -1)
                    {
                        listadoConPermiso.Add(articulo);
                    }
                }
                listado = listadoConPermiso;
            }
            else
            {
                listado = _DAO.ObtenerListadeVentaporCantidadPorSucursalEnColumna(fechaInicial, fechaFinal, idEmpresa, idSucursal, idCuentaInventario, linea, subLinea, conceptoVenta, idArticulo, asc, porImportes);
            }
            // The export receives the same list that is returned, filtered when filtering is on.
            ExportarVentaPorCantidadaEXCEL(listado);
            return listado;
        }

        /// <summary>
        /// Accumulated variant: delegates straight to _DAO, with no branch filtering and no export.
        /// </summary>
        public List<ArticuloVentaPorCantidadEnColumna> ObtenerListadeVentaporCantidadPorSucursalEnColumnaAcumulado(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal,
            string idCuentaInventario, string linea, string subLinea, string conceptoVenta, string idArticulo, bool asc = true, bool porImportes = false)
        {
            return _DAO.ObtenerListadeVentaporCantidadPorSucursalEnColumnaAcumulado(fechaInicial, fechaFinal, idEmpresa, idSucursal, idCuentaInventario, linea, subLinea, conceptoVenta, idArticulo, asc, porImportes);
        }

        /// <summary>
        /// Returns each article's stock valued at its last purchase cost, keeping only rows that
        /// have a non-zero cost.
        /// </summary>
        public List<ArticuloExistencia> ObtenerListadeCostosUltimaCompraPorParametros(string fechaInicial, string idEmpresa, string idSucursal,
            string idCuentaInventario, string linea, string subLinea, string idArticulo, bool asc = true, string _categoriaArticulo = "", int orderByy = 1, string _proveedorAsignado = "", string nombreArticulo = "",
            string tipoArticulo = "")
        {
            List<ArticuloExistencia> listado = new List<ArticuloExistencia>();
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicesBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction localTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // The last two filter arguments are passed as empty strings. Results are then read by
            // column position.
            string query = _DAO.ObtenerQueryParaListadeCostosUltimaCompraPorParametros(fechaInicial, idEmpresa, idSucursal, idCuentaInventario, linea, subLinea, idArticulo, asc, _categoriaArticulo, orderByy, "", "");
            var dataTableResultados = servicesBaseDatos.ObtenerDataTable(localTransaction, query);
            if (dataTableResultados.Rows.Count > 0)
            {
                foreach (DataRow item in dataTableResultados.Rows)
                {
                    ArticuloExistencia nuevo = new ArticuloExistencia();

                    // Rows whose first column is empty keep default values. Their cost stays 0, so
                    // the check below drops them.
                    if (item[0] != null)
                    {
                        if (!string.IsNullOrEmpty(item[0].ToString()))
                        {
                            nuevo.IdEmpresaClave = int.Parse(item[0].ToString());
                            nuevo.IdEmpresaNombre = item[1].ToString();
                            nuevo.IdSucursalClave = int.Parse(item[2].ToString());
                            nuevo.IdSucursalNombre = item[3].ToString();
                            nuevo.LineaClave = int.Parse(item[8].ToString());
                            nuevo.LineaNombre = item[9].ToString();
                            nuevo.LineaImpresion = item[10].ToString();
                            nuevo.LineaImpresionNombre = item[11].ToString();
                            nuevo.ArticuloClave = item[13].ToString();
                            nuevo.ArticuloNombre = item[14].ToString();
                            // Folio is always set to 0 here; the series comes from column 6.
                            nuevo.Folio = 0;
                            nuevo.Serie = item[6].ToString();
                            nuevo.Existencia = decimal.Parse(item[4].ToString());
                            nuevo.CostoUltimaCompra = decimal.Parse(item[5].ToString());
                            // Importe is stock times last cost, for example 12 × 3.5 = 42.
                            nuevo.Importe = nuevo.Existencia * nuevo.CostoUltimaCompra;
                            // The date is parsed from the text of column 7, so its format must be
                            // readable by Convert.ToDateTime under the current culture.
                            nuevo.FechaOperacion = Convert.ToDateTime(item[7].ToString());
                            nuevo.CategoriaClave = int.Parse(item[16].ToString());
                            nuevo.CategoriaNombre = item[17].ToString();
                        }
                    }
                    // Articles with zero last purchase cost are left out of the report.
                    if (nuevo.CostoUltimaCompra != 0)
                    {
                        listado.Add(nuevo);
                    }
                }
            }
            return listado;
        }
    }
}
