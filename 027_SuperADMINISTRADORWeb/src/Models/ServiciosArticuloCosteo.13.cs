/*
 * Builds an inventory report that lays out each article's stock in up to fifty per-branch columns,
 * prices it and hands the result to an Excel export. First the branch names for the column headers
 * are read through the _DAO, filtered by idSucursal and idEmpresa, so that every row can point at
 * one shared header list. The DAO then supplies the SQL for the stock rows, and each DataTable row
 * is mapped by fixed column position into an ArticuloExistenciaPorColumna. Rows whose columns add
 * up to zero are dropped, and the rest get a cost and an amount. The list is then sorted as
 * ordenEspecialCantidadImporte and orderByy select, exported, and returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Data;
using System.Web;

using Spring.Context;
using Spring.Context.Support;

using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Collections;
using System.Data.SqlClient;
using System.Web.Management;
using SuperADMINISTRADOR;
using ClosedXML.Excel;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosArticuloCosteo :ServiciosBarraBotones<ArticuloCosteo,long> , IServiciosArticuloCosteo 
    {
        /// <summary>
        /// The filter parameters pass through to the DAO query builder. orderByy also decides
        /// whether row columns 14 and 15 are read as provider or category, and which grouping keys
        /// the final sort uses. ordenEspecialCantidadImporte picks the final sort key and
        /// direction, and noMostrarCostoeImportes goes only to the export call. fechaInicial must
        /// be text that Convert.ToDateTime can parse, because it is parsed again for every row that
        /// has stock.
        /// </summary>
        public List<ArticuloExistenciaPorColumna> ObtenerListadeExistenciasPorSucursalEnColumna(string fechaInicial, int tipoExistencias,
            string idEmpresa, string idSucursal,string idCuentaInventario, string linea, string subLinea, string idArticulo, 
            bool asc = true, string idCategoria = "", int orderByy = 1, string _proveedorAsignado = "", int ordenEspecialCantidadImporte = 0,
            string nombreArticulo= "",string tipoArticulo = "", bool noMostrarCostoeImportes = false)
        {
             // Services are looked up by name from the Spring application context, and each cast
             // throws InvalidCastException if the registered object does not implement the
             // requested interface.
             IApplicationContext ctx = ContextRegistry.GetContext();

             // Each GetObject call resolves an object definition by this exact name in the Spring
             // configuration, so renaming a definition there breaks this lookup.
             IServiciosBaseDatos _servicioBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
             IServiciosSucursal _servicioSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
             IServiciosCuentaInventario _servicioCuentainventario = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");


            // The transaction obtained here goes to the ObtenerDiversos call and to both
            // ObtenerDataTable calls below; ObtenerUltimoCostoCompra and the _DAO queries do not
            // receive it.
            SqlTransaction _transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Only rows whose per-branch stock adds up to something other than zero are added to
            // this list. It is the list that gets sorted, exported and returned, and it stays
            // empty when the stock query brings back no rows.
            List<ArticuloExistenciaPorColumna> _listaExistenciaPorSucursal = new List<ArticuloExistenciaPorColumna>();

                  // Filter text for the branch-name query. It stays empty when neither idSucursal
                  // nor idEmpresa is given, and the query then lists every branch.
                  string query = string.Empty; 
                  // Branch keys arrive as comma-separated text and are reduced to their numeric
                  // elements before going into the in (...) list.
                  if(!string.IsNullOrEmpty(idSucursal))
                  {
                    // For example, idSucursal " 3, 5 ,x" is reduced to "3,5", which gives where
                    // suc.Clave in (3,5).
                    query = @"where suc.Clave in (" + SoloClavesNumericas(idSucursal) + ")";
                  }

                  if(!string.IsNullOrEmpty(idEmpresa))
                  {
                    // The where keyword is written only once; when a branch filter already exists,
                    // the company condition is appended with and. The Baja is null condition
                    // travels with the company filter, so branches with a Baja value are excluded
                    // only when idEmpresa is given.
                    if (string.IsNullOrEmpty(query))
                          {
                            // Starts the where clause when there is no branch filter; for example,
                            // idEmpresa "1,2" alone gives where suc.InformacionGenerica.Baja is
                            // null and emp.Clave in (1,2).
                            query = @" where  suc.InformacionGenerica.Baja is null and  emp.Clave in (" + SoloClavesNumericas(idEmpresa) + ")";
                          }
                          else 
                          {
                            // Appended to the branch filter, so both conditions must hold: a
                            // branch must be among the listed keys and belong to one of the listed
                            // companies.
                            query += @" and  suc.InformacionGenerica.Baja is null and  emp.Clave in (" + SoloClavesNumericas(idEmpresa) + ")";
                          }
                  }


                  // Uses property paths such as suc.InformacionGenerica.Baja and an association
                  // join rather than table names. The selected items come back in the order Id,
                  // Clave, Nombre, company Id, and the rows are ordered by branch Clave, which
                  // fixes the header order.
                  string queryNombres = @"Select suc.Id, suc.Clave, suc.Nombre, emp.Id From Sucursal suc inner join suc.Empresa emp  " + query
                                            + "  Order by suc.Clave";

                  // Holds one header text per branch. The same list instance is assigned to every
                  // row built below, so changing it later changes the headers seen through all
                  // rows.
                  List<string> _nombreEncabezado = new List<string>();

                  // Each element of the returned ArrayList is an object[] in select order, so
                  // index 2 below is the branch Nombre.
                  ArrayList _arr = (ArrayList)_DAO.FindObjectsByQuery(queryNombres, 1);
                  int _longitud;

                  foreach (object[] fila in _arr)
                  {
                      // Names are cut to at most 18 characters. A 31-character name keeps its
                      // first 18, while a 10-character name is kept whole because Substring(0, 10)
                      // covers all of it. A null Nombre would throw on ToString.
                      _longitud = fila.GetValue(2).ToString().Length;
                      if (_longitud > 18)
                      {
                          _longitud = 18;
                      }

                      // The header list gets exactly one entry per branch row, in branch Clave
                      // order.
                      _nombreEncabezado.Add(fila.GetValue(2).ToString().Substring(0,_longitud));
                  }

                  //////////SACO EL USUARIO DE LA SESION
                  int _idUsuario =  int.Parse(HttpContext.Current.Session["idUsuario"].ToString());

                  //sacar el diversos para los inventarios y ver en su valor si hay para mostrar si o no
                  bool _mostrarSoloSucursalesPermiso = false;

                  // The user id read just above comes from the session key idUsuario; an absent
                  // key makes ToString throw, and non-numeric text makes int.Parse throw. The
                  // setting is read by name as a dynamic value. When it is null the flag stays
                  // false; otherwise its text must be True or False in any casing, because
                  // Convert.ToBoolean throws FormatException on other strings such as 1.
                  dynamic _DiverInvenMostrarSolosucursPermisosMicrosip = _servicioBaseDatos.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", _transaction);

                  if (_DiverInvenMostrarSolosucursPermisosMicrosip != null)
                  {
                      _mostrarSoloSucursalesPermiso = Convert.ToBoolean(_DiverInvenMostrarSolosucursPermisosMicrosip.ToString());
                  }


                  List<int> _listadeIdSucursalesDelUsuario = new List<int>();
                  //saco lista de sucursales ligadas a este usuario
                  DataTable dt = _servicioBaseDatos.ObtenerDataTable(_transaction,"Select * from tblUsuarioSucursales where idUsuario = " + _idUsuario.ToString());
                  // Column index 2 of each tblUsuarioSucursales row is parsed as an int and
                  // collected. A NULL there gives an empty string, which makes int.Parse throw.
                  foreach (DataRow _fila in dt.Rows)
                  {
                      _listadeIdSucursalesDelUsuario.Add(int.Parse(_fila[2].ToString()));
                  }


            // The DAO builds the stock SQL from the same filters. The rest of this method relies
            // on that SQL returning the fixed layout read below: identity columns 0 to 8 and 10 to
            // 13, descriptive columns 14 to 19, and stock columns from index 20 on.
            var sql = _DAO.ObtenerQueryParaListadeExistenciasPorSucursalEnColumna(fechaInicial, tipoExistencias, idEmpresa, idSucursal,idCuentaInventario,linea,subLinea,idArticulo,asc,idCategoria,
                orderByy,_proveedorAsignado, nombreArticulo);

            // Runs the generated SQL under the transaction obtained at the start.
            DataTable dta = _servicioBaseDatos.ObtenerDataTable(_transaction, sql);

            // With no rows the loop is skipped, but the sorting and the export still run on the
            // empty list.
            if (dta.Rows.Count > 0)
            {
                foreach (DataRow fila in dta.Rows)
                
                {
                    // Columns 0, 2, 3, 5 and 13 go through int.Parse without checks, so a NULL or
                    // non-numeric value in any of them throws and aborts the whole report. The
                    // plain text columns are copied with ToString, where a NULL becomes an empty
                    // string.
                    ArticuloExistenciaPorColumna _itemRow = new ArticuloExistenciaPorColumna();
                    //++++++++++++ Empresa
                    _itemRow.IdEmpresaClave = int.Parse(fila[0].ToString());
                    _itemRow.IdEmpresaNombre = fila[1].ToString();
                    // IdEmpresa (column 2) is the value later reparsed and passed to
                    // ObtenerUltimoCostoCompra, while IdEmpresaClave (column 0) is the key used
                    // for sorting.
                    _itemRow.IdEmpresa = int.Parse(fila[2].ToString());
                    //+++++++++++++ Cuenta de Inventario
                    _itemRow.IdCuentaInventarioClave = int.Parse(fila[3].ToString());
                    _itemRow.IdCuentaInventarioNombre = fila[4].ToString();
                    // IdCuentaInventario is used to look up the account's cost type for rows with
                    // stock, while IdCuentaInventarioClave is the key used in the sort.
                    _itemRow.IdCuentaInventario = int.Parse(fila[5].ToString());
                    //++++++++++++ Linea
                    if (fila[6] != null)
                    {
                        // A DataRow returns DBNull rather than a C# null for a database NULL, and
                        // DBNull's ToString() is empty. This IsNullOrEmpty test is therefore what
                        // skips an absent linea key and leaves LineaClave at its default.
                        if (!string.IsNullOrEmpty(fila[6].ToString()))
                        {
                            _itemRow.LineaClave = int.Parse(fila[6].ToString());
                        }
                    }

                    if (fila[7] != null)
                    {
                        if (!string.IsNullOrEmpty(fila[7].ToString()))
                        {
                            // LineaNombre keeps its default when the column is empty, unlike the
                            // special code and the unit name, which fall back to a single space.
                            _itemRow.LineaNombre = fila[7].ToString();

                        }
                    }

                    //+++++++++++++ Codigo de Impresion
                    if (fila[8] != null)
                    {
                        // Column 8 fills LineaImpresion, which orderByy 1 later uses as the
                        // grouping key; index 9 is not read.
                        if (!string.IsNullOrEmpty(fila[8].ToString()))
                        {
                            _itemRow.LineaImpresion = fila[8].ToString();
                        }
                    }

                    if (fila[10] != null)
                    {
                        if (!string.IsNullOrEmpty(fila[10].ToString()))
                        {
                            _itemRow.LineaImpresionNombre = fila[10].ToString();
                        }
                    }
                    //++++++++++ Articulo
                    _itemRow.ArticuloClave = fila[11].ToString();
                    _itemRow.ArticuloNombre = fila[12].ToString();
                    // Column 13 holds the article id that is later reparsed as a long for
                    // ObtenerUltimoCostoCompra.
                    _itemRow.Articulo = int.Parse(fila[13].ToString());


                    //++++++++++++++ Categoria
                    //++++++++++++++ Proveedor
                    if (orderByy == 4)
                    {
                    /////SI NO ES NULO PROVEEDOR
                    if (fila[14] != DBNull.Value)
                    {
                    // With orderByy 4, columns 14 and 15 are read as provider key and name;
                    // otherwise they are category key and name. The sort below therefore finds
                    // ProveedorClave filled only in mode 4 and CategoriaClave only in the other
                    // modes.
                    if (!string.IsNullOrEmpty(fila[14].ToString()))
                    {
                    _itemRow.ProveedorClave = int.Parse(fila[14].ToString());
                    }
                    }

                    if (fila[15] != DBNull.Value)
                    {
                    if (!string.IsNullOrEmpty(fila[15].ToString()))
                    {
                    _itemRow.ProveedorNombre = fila[15].ToString();
                    }
                    }

                    }
                    else
                    {
                    /////SI NO ES NULO CATEGORIA
                    if (fila[14] != DBNull.Value)
                    {
                    // Same positions as the provider branch; a non-numeric category key in column
                    // 14 makes int.Parse throw.
                    if (!string.IsNullOrEmpty(fila[14].ToString()))
                    {
                    _itemRow.CategoriaClave = int.Parse(fila[14].ToString());
                    }
                    }

                    if (fila[15] != DBNull.Value)
                    {
                    if (!string.IsNullOrEmpty(fila[15].ToString()))
                    {
                    _itemRow.CategoriaNombre = fila[15].ToString();
                    }
                    }


                    }

                    //++++++++++++ Código Especial
                    if (fila[16] != DBNull.Value)
                    {
                        // An empty special code becomes a single space rather than staying empty,
                        // and the unit name below is treated the same way.
                        if (!string.IsNullOrEmpty(fila[16].ToString()))
                        {
                            _itemRow.CodigoEspecialProveedor = fila[16].ToString();
                        }
                        else
                        {
                            _itemRow.CodigoEspecialProveedor = " ";
                        }
                    }
                    else
                    {
                        // A DBNull at index 16 also becomes a single space, so
                        // CodigoEspecialProveedor is never left empty after this step.
                        _itemRow.CodigoEspecialProveedor = " ";
                    }
                    //++++++++++++ Costo

                   
                    if (fila[19] != DBNull.Value)
                    {
                        // Column 19 gives an initial cost. For rows with stock it is kept only
                        // when the inventory account's cost type is 1; otherwise it is replaced by
                        // the last purchase cost.
                        if (!string.IsNullOrEmpty(fila[19].ToString()))
                        {
                            // The value is turned into text and parsed back, both under the
                            // current culture, so a numeric column round-trips to the same
                            // decimal.
                            _itemRow.Costo = decimal.Parse(fila[19].ToString());
                        }
                    }
                    //++++++++++++ Peso En Kilos
                    if (fila[17] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(fila[17].ToString()))
                        {
                            _itemRow.PesoEnKilos = decimal.Parse(fila[17].ToString());
                        }
                    }
                    //+++++++++++++ Unidad de Medida
                    if (fila[18] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(fila[18].ToString()))
                        {
                            _itemRow.UnidadMedidaNombre = fila[18].ToString();
                        }
                        else
                        {
                            _itemRow.UnidadMedidaNombre = " ";
                        }
                    }
                    else
                    {
                        _itemRow.UnidadMedidaNombre = " ";
                    }

                    #region Existencia
                    //++++++++++ Existencias por Columna
                    //++++ COLUMNA 1
                    int _columna = 20;

                    // The length check skips stock columns the query did not return. With 23
                    // columns in the row, only C1 to C3 are filled (indices 20 to 22), and C4 to
                    // C50 keep their defaults.
                    if (!(fila.ItemArray.Length < _columna + 1)) 
                    {
                        // Empty text, which is what a NULL gives, leaves the column at its default
                        // instead of reaching decimal.Parse.
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C1_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }

                    //++++ COLUMNA 2
                    _columna = _columna + 1;

                    // _columna now holds 21, and every following block adds one before reading, so
                    // CN is always read from index 19 + N.
                    if (!(fila.ItemArray.Length < _columna + 1)) 
                    {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C2_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 3
                    _columna = _columna + 1;

                    if (!(fila.ItemArray.Length < _columna + 1)) 
                    {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C3_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 4
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) 
                    {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C4_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 5
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) 
                    {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C5_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 6
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C6_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 7
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C7_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 8
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C8_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 9
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C9_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 10
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C10_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 11
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C11_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 12
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C12_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 13
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C13_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 14
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C14_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 15
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C15_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 16
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C16_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 17
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C17_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 18
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C18_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 19
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C19_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 20
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C20_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 21
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C21_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 22
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C22_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 23
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C23_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 24
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C24_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 25
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C25_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 26
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C26_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 27
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C27_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 28
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C28_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 29
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C29_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 30
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C30_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 31
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C31_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 32
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C32_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 33
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C33_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 34
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C34_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 35
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C35_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 36
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C36_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 37
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C37_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 38
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C38_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 39
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C39_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 40
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C40_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 41
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C41_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 42
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C42_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 43
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C43_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 44
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C44_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 45
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C45_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 46
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C46_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 47
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C47_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 48
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C48_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 49
                    _columna = _columna + 1;
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C49_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    //++++ COLUMNA 50
                    _columna = _columna + 1;
                    // C50 reads index 69, the last position examined; any column beyond it is
                    // ignored and does not enter the total.
                    if (!(fila.ItemArray.Length < _columna + 1)) {
                        if (!string.IsNullOrEmpty(fila[_columna].ToString()))
                        {
                            _itemRow.C50_Existencia = decimal.Parse(fila[_columna].ToString());
                        }
                    }
                    #endregion

                    //nombre de las sucursales en una lista para spisarlas en el enxcel en el encabezado

                    _itemRow.NombreEncabezado = _nombreEncabezado;

                    //para saber si viene algo que si traiga existencias y agregarlo a la lista
                    _itemRow.TotalExistencia = _itemRow.C1_Existencia + _itemRow.C2_Existencia + _itemRow.C3_Existencia
                                                + _itemRow.C4_Existencia + _itemRow.C5_Existencia + _itemRow.C6_Existencia
                                                + _itemRow.C7_Existencia + _itemRow.C8_Existencia + _itemRow.C9_Existencia
                                                + _itemRow.C10_Existencia + _itemRow.C11_Existencia + _itemRow.C12_Existencia
                                                + _itemRow.C13_Existencia + _itemRow.C14_Existencia + _itemRow.C15_Existencia
                                                + _itemRow.C16_Existencia + _itemRow.C17_Existencia + _itemRow.C18_Existencia
                                                + _itemRow.C19_Existencia + _itemRow.C20_Existencia;

                     // Continues the sum started above with C21 to C40. With C41 to C50 added
                     // next, each of the fifty columns enters the total exactly once.
                     _itemRow.TotalExistencia +=  _itemRow.C21_Existencia + _itemRow.C22_Existencia + _itemRow.C23_Existencia
                                                + _itemRow.C24_Existencia + _itemRow.C25_Existencia + _itemRow.C26_Existencia
                                                + _itemRow.C27_Existencia + _itemRow.C28_Existencia + _itemRow.C29_Existencia
                                                + _itemRow.C30_Existencia + _itemRow.C31_Existencia + _itemRow.C32_Existencia
                                                + _itemRow.C33_Existencia + _itemRow.C34_Existencia + _itemRow.C35_Existencia
                                                + _itemRow.C36_Existencia + _itemRow.C37_Existencia + _itemRow.C38_Existencia
                                                + _itemRow.C39_Existencia + _itemRow.C40_Existencia;

                       // Last part of the total. Columns the row did not supply contribute
                       // whatever default the ArticuloExistenciaPorColumna instance gave them.
                       _itemRow.TotalExistencia +=  _itemRow.C41_Existencia + _itemRow.C42_Existencia + _itemRow.C43_Existencia
                                                + _itemRow.C44_Existencia + _itemRow.C45_Existencia + _itemRow.C46_Existencia
                                                + _itemRow.C47_Existencia + _itemRow.C48_Existencia + _itemRow.C49_Existencia
                                                + _itemRow.C50_Existencia;


                    #region "VALIDO SI TRAJO EXISTENCIAS EL ARTICULO PARA MANDAR A AGREGAR A LA LISTA CON EL COSTO"
                    // A row is kept only when its columns add up to a non-zero value. An article
                    // with +5 in one branch and −5 in another is dropped just like one with no
                    // stock, while a net negative total such as −2 is kept.
                    if (_itemRow.TotalExistencia != 0)
                    {

                        //SE HARA EXTRAYENDO EL COSTO DE COMPRA BASADO EN LA FECHA INICIAL INSERTADA
                       DateTime _FechaConvertirItemRow = Convert.ToDateTime(fechaInicial);
                       // The day after fechaInicial is the limit passed to
                       // ObtenerUltimoCostoCompra; for the last day of a month this rolls into the
                       // first day of the next month. Convert.ToDateTime parses the text with the
                       // current culture.
                       _FechaConvertirItemRow = _FechaConvertirItemRow.AddDays(1);
                       // The yyyyMMdd pattern gives an eight-digit date text that does not depend
                       // on culture separators.
                       string fechaFiltro = _FechaConvertirItemRow.ToString("yyyyMMdd");

                       // One inventory-account lookup is made for every row with stock. The row's
                       // IdCuentaInventario must resolve to an account, because
                       // TipoCostoVenta.Clave is read straight from the returned object.
                       int _tipocostoventa = _servicioCuentainventario.FindById(_itemRow.IdCuentaInventario).TipoCostoVenta.Clave;

                        //para solo calcular el costo cuando no sea el mejor valor posible
                        if (_tipocostoventa != 1)
                        {
                            // The arguments are the company id (column 2), 0, the
                            // inventory-account id (column 5) and the article id (column 13), all
                            // reparsed from the row rather than taken from _itemRow.
                            _itemRow.Costo = ObtenerUltimoCostoCompra(int.Parse(fila[2].ToString()), 0, int.Parse(fila[5].ToString()), long.Parse(fila[13].ToString()), fechaFiltro);
                        }

                       // Cost times total is rounded to two decimals by a format-and-parse step.
                       // For example, a cost of 12.3456 with a total of 3 gives 37.0368, which is
                       // formatted as 37.04 and parsed back to 37.04. The # digits print only the
                       // integer digits needed, and the 0 keeps at least one.
                       _itemRow.ImporteACosto = decimal.Parse((_itemRow.Costo * _itemRow.TotalExistencia).ToString("############0.00"));

                        _listaExistenciaPorSucursal.Add(_itemRow);
                    }
                    #endregion
                }
            }

            #region "PONER EN ORDEN ESPECIAL"
            // ordenEspecialCantidadImporte picks the last sort key: 1 is total ascending, 2 total
            // descending, 3 amount ascending and 4 amount descending. Inside each case the same
            // variable is reused to hold orderByy, which picks the grouping keys.
            int _decisionOrdenEspecialCantidadIporte = ordenEspecialCantidadImporte;
            switch(_decisionOrdenEspecialCantidadIporte)
            {
                case 1:
                    _decisionOrdenEspecialCantidadIporte = orderByy;
                    switch (_decisionOrdenEspecialCantidadIporte)
	                    {
		                    // Grouping 1 orders by company, inventory account and then
		                    // LineaImpresion before the stock total.
		                    case 1:
                                // LINQ OrderBy and ThenBy are stable, so rows that tie on every
                                // key keep the order the SQL returned.
                                _listaExistenciaPorSucursal = _listaExistenciaPorSucursal.OrderBy(p => p.IdEmpresaClave)
                                                .ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenBy(p => p.TotalExistencia ).ToList();
                                    break;
		                    // Grouping 2 orders by LineaClave instead of LineaImpresion.
		                    case 2:
                                _listaExistenciaPorSucursal = _listaExistenciaPorSucursal.OrderBy(p => p.IdEmpresaClave)
                                                .ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenBy(p => p.TotalExistencia ).ToList();
                                break;
		                    // Grouping 3 orders by CategoriaClave, which is filled from column 14
		                    // because orderByy is not 4 here.
		                    case 3:
                                _listaExistenciaPorSucursal = _listaExistenciaPorSucursal.OrderBy(p => p.IdEmpresaClave)
                                                .ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenBy(p => p.TotalExistencia).ToList();
                                break;
		                    // Grouping 4 puts ProveedorClave ahead of the inventory account, so
		                    // within a company one provider's articles from different accounts sit
		                    // together.
		                    case 4:
                                _listaExistenciaPorSucursal = _listaExistenciaPorSucursal.OrderBy(p => p.IdEmpresaClave)
                                                .ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.TotalExistencia).ToList();
                                break;
	                    }
                     // An orderByy outside 1 to 4 matches no inner case and leaves the list in
                     // query order.
                     break;

                // Same four groupings as case 1, but with the total descending, so the largest
                // stock comes first within each group.
                case 2:
                      _decisionOrdenEspecialCantidadIporte = orderByy;
                             switch (_decisionOrdenEspecialCantidadIporte)
	                    {
		                    case 1:
                                _listaExistenciaPorSucursal = _listaExistenciaPorSucursal.OrderBy(p => p.IdEmpresaClave)
                                                .ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenByDescending(p => p.TotalExistencia).ToList();
                                    break;
		                    case 2:
                                _listaExistenciaPorSucursal = _listaExistenciaPorSucursal.OrderBy(p => p.IdEmpresaClave)
                                                .ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenByDescending(p => p.TotalExistencia).ToList();
                                break;
		                    case 3:
                                _listaExistenciaPorSucursal = _listaExistenciaPorSucursal.OrderBy(p => p.IdEmpresaClave)
                                                .ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenByDescending(p => p.TotalExistencia).ToList();
                                break;
		                    case 4:
                                _listaExistenciaPorSucursal = _listaExistenciaPorSucursal.OrderBy(p => p.IdEmpresaClave)
                                                     .ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenByDescending(p => p.TotalExistencia).ToList();
                                break;
	                    }
                    break;
                // Ascending by ImporteACosto, the rounded amount computed above, so the smallest
                // amounts come first within each group.
                case 3:
                        _decisionOrdenEspecialCantidadIporte = orderByy;
                             switch (_decisionOrdenEspecialCantidadIporte)
	                    {
		                    case 1:
                                _listaExistenciaPorSucursal = _listaExistenciaPorSucursal.OrderBy(p => p.IdEmpresaClave)
                                                .ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenBy(p => p.ImporteACosto).ToList();
                                    break;
		                    case 2:
                                _listaExistenciaPorSucursal = _listaExistenciaPorSucursal.OrderBy(p => p.IdEmpresaClave)
                                                .ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenBy(p => p.ImporteACosto).ToList();
                                break;
		                    case 3:
                                _listaExistenciaPorSucursal = _listaExistenciaPorSucursal.OrderBy(p => p.IdEmpresaClave)
                                                .ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenBy(p => p.ImporteACosto).ToList();
                                break;
		                    case 4:
                                _listaExistenciaPorSucursal = _listaExistenciaPorSucursal.OrderBy(p => p.IdEmpresaClave)
                                                .ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.ImporteACosto).ToList();
                                break;
	                    }
                    break;
                // Descending by ImporteACosto, so the largest amounts come first within each
                // group.
                case 4:
                        _decisionOrdenEspecialCantidadIporte = orderByy;
                             switch (_decisionOrdenEspecialCantidadIporte)
	                    {

                             case 1:
                                  _listaExistenciaPorSucursal = _listaExistenciaPorSucursal.OrderBy(p => p.IdEmpresaClave)
                                                .ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaImpresion).ThenByDescending(p => p.ImporteACosto).ToList();
                                    break;
		                    case 2:
                                _listaExistenciaPorSucursal = _listaExistenciaPorSucursal.OrderBy(p => p.IdEmpresaClave)
                                                .ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.LineaClave).ThenByDescending(p => p.ImporteACosto).ToList();
                                break;
		                    case 3:
                                _listaExistenciaPorSucursal = _listaExistenciaPorSucursal.OrderBy(p => p.IdEmpresaClave)
                                                .ThenBy(p => p.IdCuentaInventarioClave).ThenBy(p => p.CategoriaClave).ThenByDescending(p => p.ImporteACosto).ToList();
                                break;
		                    case 4:
                                _listaExistenciaPorSucursal = _listaExistenciaPorSucursal.OrderBy(p => p.IdEmpresaClave)
                                                .ThenBy(p => p.ProveedorClave).ThenBy(p => p.IdCuentaInventarioClave).ThenByDescending(p => p.ImporteACosto).ToList();
                                break;
	                    }
                    break;
                // Case 5 keeps the SQL order, as does any value of ordenEspecialCantidadImporte
                // outside 1 to 5.
                case 5:
                    break;

            }
                    
            #endregion
            
            //exportacion
            ExportarExistenciasPorSucursalEnColumnaAEXCEL(_listaExistenciaPorSucursal, orderByy, noMostrarCostoeImportes);

            // The export call just above receives this same list after sorting, so its rows are in
            // the final order, and the returned list is that same instance.
            return _listaExistenciaPorSucursal;




          }

        //deja en la lista solo las claves numericas para armar el filtro "in (...)"
        private static string SoloClavesNumericas(string claves)
        {
            // Null or empty input is returned as it is, without splitting.
            if (string.IsNullOrEmpty(claves))
            {
                return claves;
            }

            // Splits on commas, trims each element and keeps only those that long.TryParse
            // accepts, in their trimmed original text. For example, " 3, abc,07 " becomes "3,07",
            // "-2" is kept, and input with no numeric element gives an empty string.
            return string.Join(",", claves.Split(',')
                                          .Select(c => c.Trim())
                                          .Where(c => { long _valor; return long.TryParse(c, out _valor); })
                                          .ToArray());
        }
            
    }
}
