/*
 * Service layer for cost movement detail records. It checks company access before saving or
 * updating, hands persistence and typed lookups to the injected DAO, and runs raw SQL through the
 * ServiciosBaseDatos object taken from the Spring context. The query-based listing asks the DAO
 * for the SQL text and runs it on the current SqlTransaction for the session's database. It then
 * maps each DataRow by column position into entities, using one of two layouts chosen by
 * parametros[15]. The detailed layout also keeps a running balance that restarts whenever the cost
 * key in column 4 changes, and the next-key helper reads the highest stored Clave through the same
 * transaction path.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    #region Using
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using System.Collections.Generic;
    using System.Web.Mvc;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using SuperADMINISTRADOR.Core;
    using Spring.Context;
    using Spring.Context.Support;
    using System;
    using System.Data.SqlClient;
    using System.Data;
    using VelleLio.Base.Data;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using VelleLio.Base.Excepciones;
    using VelleLio.Base.View;

    #endregion

    /// <summary>
    /// Inherits the generic button-bar service base with Int32 keys. The same DAO instance is
    /// passed to the base and also kept in _DAO, so the typed query methods of
    /// ICostoDirectosIndirectosMovimientoDetalleDAO can be called directly.
    /// </summary>
    public class ServiciosCostoDirectosIndirectosMovimientoDetalle : ServiciosBarraBotones<CostoDirectosIndirectosMovimientoDetalle, Int32>,
        IServiciosCostoDirectosIndirectosMovimientoDetalle
    {
        #region Membresias
        private readonly ICostoDirectosIndirectosMovimientoDetalleDAO _DAO;
        /// <summary>
        /// Supplies currentDataBase, whose string form selects which SqlTransaction
        /// NHibernateHelper hands back. Each service instance creates its own SessionManager here.
        /// </summary>
        private SessionManager sm = new SessionManager();
        #endregion

        #region Constructor
        public ServiciosCostoDirectosIndirectosMovimientoDetalle(ICostoDirectosIndirectosMovimientoDetalleDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region Region Costo Directos o Indirectos Movimiento
        /// <summary>
        /// Passes the three identifiers straight to the DAO and returns its list. The empty list
        /// created first is replaced by the DAO's result.
        /// </summary>
        public List<CostoDirectosIndirectosMovimientoDetalle> BuscarMovimientoCostoIndirectoDirectoPorEmpresaSucursal(int idEmpresa, int idSucursal, int idCostoDI)
        {
            IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            List<CostoDirectosIndirectosMovimientoDetalle> lista = new List<CostoDirectosIndirectosMovimientoDetalle>();
            lista = _DAO.BuscarMovimientoCostoIndirectoDirectoPorEmpresaSucursal(idEmpresa, idSucursal, idCostoDI);
            return lista;
        }

        /// <summary>
        /// parametros must hold at least 16 entries, because index 15 is read as the search type; a
        /// shorter list throws ArgumentOutOfRangeException, and a null or non-numeric entry there
        /// also throws. The whole list goes to the DAO to build the query text. An empty result
        /// table yields an empty list in either layout.
        /// </summary>
        public List<CostoDirectosIndirectosMovimientoDetalle> ObtenerListaMovimientosCostosIndirectosParametros(List<object> parametros)
        {
            List<CostoDirectosIndirectosMovimientoDetalle> lista = new List<CostoDirectosIndirectosMovimientoDetalle>();

            IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioDBfm = (IServiciosBaseDatos)((Spring.Objects.Factory.IObjectFactory)contexto).GetObject("ServiciosBaseDatos");

            // The query runs on whatever transaction NHibernateHelper reports as current for the
            // session's database name.
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // A value of 1 selects the summary layout. Any other number selects the detailed
            // layout with its running balance.
            int tipoBusqueda = Convert.ToInt32(parametros[15].ToString());
            string query = _DAO.ObtenerQueryParaListaMovimientosCostosIndirectosconParametros(parametros);
            var respuesta = servicioDBfm.ObtenerDataTable(transaccion, query);

            // Summary layout columns: 0 and 1 are company key and name, 2 and 3 branch key and
            // name, 4 and 5 cost key and name, 6 Importe, 7 ImporteACosto, 8 Saldo.
            if (tipoBusqueda == 1)
            {
                if (respuesta.Rows.Count > 0)
                {
                    foreach (DataRow item in respuesta.Rows)
                    {
                        CostoDirectosIndirectosMovimientoDetalle nuevo = new CostoDirectosIndirectosMovimientoDetalle();
                        // A SQL NULL arrives as DBNull.Value rather than null, and its ToString()
                        // is an empty string. So the inner IsNullOrEmpty test is what skips null
                        // keys and leaves the property unset.
                        if (item[0] != null)
                        {
                            if (String.IsNullOrEmpty(item[0].ToString()) == false)
                            {
                                // The name column is read only when its key is present. int.Parse
                                // throws FormatException if the key text is not an integer.
                                nuevo.Empresa = new EmpresaDTO() { Clave = int.Parse(item[0].ToString()), Nombre = item[1].ToString() };
                            }
                        }

                        if (item[2] != null)
                        {
                            if (String.IsNullOrEmpty(item[2].ToString()) == false)
                            {
                                nuevo.Sucursal = new SucursalDTO() { Clave = int.Parse(item[2].ToString()), Nombre = item[3].ToString() };
                            }
                        }

                        if (item[4] != null)
                        {
                            if (String.IsNullOrEmpty(item[4].ToString()) == false)
                            {
                                nuevo.CostoDirectoIndirecto = new CostoDirectoIndirecto() { Clave = int.Parse(item[4].ToString()), Nombre = item[5].ToString() };
                            }
                        }

                        if (item[6] != null)
                        {
                            if (String.IsNullOrEmpty(item[6].ToString()) == false)
                            {
                                nuevo.Importe = decimal.Parse(item[6].ToString());
                            }
                        }

                        if (item[7] != null)
                        {
                            if (String.IsNullOrEmpty(item[7].ToString()) == false)
                            {
                                nuevo.ImporteACosto = decimal.Parse(item[7].ToString());
                            }
                        }

                        // Unlike the columns above, Saldo is parsed without a guard, so a NULL in
                        // column 8 makes decimal.Parse throw.
                        nuevo.Saldo = decimal.Parse(item[8].ToString());

                        lista.Add(nuevo);
                    }
                }
            }
            else
            {
                // impactoCosto carries the running balance from row to row, and claveActual holds
                // the previous row's cost key; 0 means no row has been seen yet.
                decimal impactoCosto = 0;
                int claveActual = 0;
                if (respuesta.Rows.Count > 0)
                {
                    // Detailed layout columns: 0 to 5 as in the summary layout, then 6 the
                    // movement Clave, 7 and 8 supplier, 9 and 10 bank, 11 and 12 product type, 13
                    // and 14 location, 15 cost description, 16 expense description, 17 Importe, 18
                    // ImporteACosto, 20 Fecha.
                    foreach (DataRow item in respuesta.Rows)
                    {
                        CostoDirectosIndirectosMovimientoDetalle nuevo = new CostoDirectosIndirectosMovimientoDetalle();
                        if (item[0] != null)
                        {
                            if (String.IsNullOrEmpty(item[0].ToString()) == false)
                            {
                                nuevo.Empresa = new EmpresaDTO() { Clave = int.Parse(item[0].ToString()), Nombre = item[1].ToString() };
                            }
                        }

                        if (item[2] != null)
                        {
                            if (String.IsNullOrEmpty(item[2].ToString()) == false)
                            {
                                nuevo.Sucursal = new SucursalDTO() { Clave = int.Parse(item[2].ToString()), Nombre = item[3].ToString() };
                            }
                        }

                        if (item[4] != null)
                        {
                            if (String.IsNullOrEmpty(item[4].ToString()) == false)
                            {
                                // Column 15 supplies the cost description only in this layout, and
                                // only when column 4 holds a key.
                                nuevo.CostoDirectoIndirecto = new CostoDirectoIndirecto() { Clave = int.Parse(item[4].ToString()), Nombre = item[5].ToString(), Descripcion=item[15].ToString()};
                            }
                        }


                        if (item[6] != null)
                        {
                            if (String.IsNullOrEmpty(item[6].ToString()) == false)
                            {
                                // Here column 6 is the movement's own Clave, whereas the summary
                                // layout reads the same position as Importe.
                                nuevo.Clave = int.Parse(item[6].ToString());
                            }
                        }


                        if (item[7] != null)
                        {
                            if (String.IsNullOrEmpty(item[7].ToString()) == false)
                            {
                                nuevo.Proveedor = new ProveedorDTO() { Clave = int.Parse(item[7].ToString()), Nombre = item[8].ToString() };
                            }
                        }

                        if (item[9] != null)
                        {
                            if (String.IsNullOrEmpty(item[9].ToString()) == false)
                            {
                                nuevo.Banco = new Banco() { Clave = int.Parse(item[9].ToString()), Nombre = item[10].ToString() };
                            }
                        }

                        if (item[11] != null)
                        {
                            if (String.IsNullOrEmpty(item[11].ToString()) == false)
                            {
                                nuevo.TipoProducto = new TipoProductoTerminado() { Clave = int.Parse(item[11].ToString()), Nombre = item[12].ToString() };
                            }
                        }

                        if (item[13] != null)
                        {
                            if (String.IsNullOrEmpty(item[13].ToString()) == false)
                            {
                                nuevo.UbicacionProductoTerminado = new UbicacionProductoTerminado() { Clave = int.Parse(item[13].ToString()), Nombre = item[14].ToString() };
                            }
                        }


                        if (item[16] != null)
                        {
                            if (String.IsNullOrEmpty(item[16].ToString()) == false)
                            {
                                // The expense description stays null when column 16 is NULL or
                                // empty.
                                nuevo.DescripcionGasto = item[16].ToString();
                            }
                        }



                        if (item[17] != null)
                        {
                            if (String.IsNullOrEmpty(item[17].ToString()) == false)
                            {
                                nuevo.Importe = decimal.Parse(item[17].ToString());
                            }
                        }

                        if (item[18] != null)
                        {
                            if (String.IsNullOrEmpty(item[18].ToString()) == false)
                            {
                                nuevo.ImporteACosto = decimal.Parse(item[18].ToString());
                            }
                        }

                        // The balance adds Importe minus ImporteACosto while the cost key in
                        // column 4 stays the same, and starts again on a new key. Example: rows
                        // with key 5 and amounts (100, 30) then (50, 10) give Saldo 70 then 110; a
                        // following key 7 row (20, 5) gives 15. Only the previous key is compared,
                        // so rows of one key form a single balance only when they arrive next to
                        // each other. After a row whose key is 0, the next row always adds onto
                        // that balance.
                        if ((claveActual == 0) || (claveActual == int.Parse(item[4].ToString())) )
                        {
                            // Columns 4, 17 and 18 are parsed here without the null guards used
                            // above, so a NULL in any of them throws.
                            impactoCosto = impactoCosto + (decimal.Parse(item[17].ToString()) - decimal.Parse(item[18].ToString()));
                            claveActual = int.Parse(item[4].ToString());
                        }
                        else
                        { 
                            impactoCosto = (decimal.Parse(item[17].ToString()) - decimal.Parse(item[18].ToString()));
                            claveActual = int.Parse(item[4].ToString());
                        }

                        // Saldo is the balance after this row has been included.
                        nuevo.Saldo = impactoCosto;

                        if (item[20] != null)
                        {
                            if (String.IsNullOrEmpty(item[20].ToString()) == false)
                            {
                                // Convert.ToDateTime parses the text with the current culture.
                                // Column 19 is not read in either layout.
                                nuevo.Fecha = Convert.ToDateTime(item[20].ToString());
                            }
                        }

                        lista.Add(nuevo);
                    }
                }
            }

            return lista;
        }

        /// <summary>
        /// Returns one more than the highest Clave in tblCostoDirectosIndirectosMovimientoDetalle,
        /// taken across every row regardless of idEmpresa and idSucursal. Examples: a highest key
        /// of 41 gives 42, an empty table (null scalar) gives 1, and a highest key of 0 gives 1.
        /// </summary>
        public int ObtenerClaveSiguienteMovimientoCostoIndirecto(int idEmpresa, int idSucursal)
        {
            IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioDBfm = (IServiciosBaseDatos)((Spring.Objects.Factory.IObjectFactory)contexto).GetObject("ServiciosBaseDatos");

            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            int respuestaFM = 1;
            Object respuesta = servicioDBfm.ExecuteScalar(transaccion, "Select top 1 C.Clave from tblCostoDirectosIndirectosMovimientoDetalle C order by C.Clave desc");
            if (respuesta != null)
            {
                // The unboxing cast needs the scalar to be a boxed Int32. Any other type makes it
                // throw InvalidCastException.
                respuestaFM = (int)respuesta;
                if (respuestaFM == 0)
                {
                    respuestaFM = 1;
                }
                else
                {
                    respuestaFM = respuestaFM + 1;
                }
            }

            return respuestaFM;
        }


        /// <summary>
        /// This overload looks up a single movement by date and folio instead of by cost key, and
        /// returns whatever entity the DAO produces.
        /// </summary>
        public CostoDirectosIndirectosMovimientoDetalle BuscarMovimientoCostoIndirectoDirectoPorEmpresaSucursal(int idEmpresa, int idSucursal, DateTime fecha, int folio)
        {
            IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            CostoDirectosIndirectosMovimientoDetalle objeto = new CostoDirectosIndirectosMovimientoDetalle();
            objeto = _DAO.BuscarMovimientoCostoIndirectoDirectoPorEmpresaSucursal(idEmpresa, idSucursal, fecha, folio);
            return objeto;
        }


        #endregion

        #region Implementación de la interfaz de servicios

        /// <summary>
        /// Access is checked against the company id stored in the session under idEmpresa. A
        /// missing session entry makes ToString throw NullReferenceException, and a denied check
        /// throws VelleLioException with ERROR0001 before anything is written.
        /// </summary>
        public CostoDirectosIndirectosMovimientoDetalle Save(CostoDirectosIndirectosMovimientoDetalle entity)
        {
            IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)((Spring.Objects.Factory.IObjectFactory)contexto).GetObject("ServiciosEmpresa");
            bool validacion = servicioEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!validacion)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // The base class's ExisteEntidadPorClave runs on the Clave property alone before the
            // DAO save. If it throws, the save does not happen.
            String[] propiedades = new String[] { "Clave" };
            ExisteEntidadPorClave(propiedades, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }
        /// <summary>
        /// It save the entity checking permissions.
        /// </summary>
        /// <param name="entity"> Entity to save </param>
        /// <returns>
        /// The entity after it was saved.
        /// </returns>
        public CostoDirectosIndirectosMovimientoDetalle SaveSL(CostoDirectosIndirectosMovimientoDetalle entity)
        {
            // Follows the same steps as Save: the session access check, then the Clave check, then
            // the DAO save.
            IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)((Spring.Objects.Factory.IObjectFactory)contexto).GetObject("ServiciosEmpresa");
            bool validacion = servicioEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!validacion)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            String[] propiedades = new String[] { "Clave" };
            ExisteEntidadPorClave(propiedades, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        //
        // Summary:
        //     It searches for an entity in the database
        //
        // Parameters:
        //   id:
        //     Identifier of the entity (Id of the entity)
        //
        // Returns:
        //     TEntity the type of the generic that implementes the interface, it can return
        //     null if there is no entity with the id
        /// <summary>
        /// It search for an entity in the database
        /// </summary>
        /// <param name="id"> Entity´s id</param>
        /// <returns> It return the entity in the database </returns>
        public CostoDirectosIndirectosMovimientoDetalle FindById(int id)
        {
            // There is no access check on reads; the DAO's result is returned directly.
            return _DAO.FindById(id);
        }

        //
        // Summary:
        //     It searches all entities in the database
        //
        // Returns:
        //     A list with all entities, if the source is empty the List has cero elements
        /// <summary>
        /// It search for all entitites in the database 
        /// </summary>
        /// <returns> It return all entities in the Database</returns>
        public IList<CostoDirectosIndirectosMovimientoDetalle> FindAll()
        {
            return _DAO.FindAll();
        }

        //
        // Summary:
        //     Updates the entity in the Database checking permissions
        //
        // Parameters:
        //   entity:
        //     Entity to save
        //
        // Returns:
        //     The entity after it was saved
        /// <summary>
        /// It update the entity in the Database, it checks permissions.
        /// </summary>
        /// <param name="entity"> Entity to update </param>
        /// <returns> The entity after it was saved.
        /// </returns>
        public CostoDirectosIndirectosMovimientoDetalle Update(CostoDirectosIndirectosMovimientoDetalle entity)
        {
            IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)((Spring.Objects.Factory.IObjectFactory)contexto).GetObject("ServiciosEmpresa");
            bool validacion = servicioEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!validacion)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Unlike Save, Update runs no Clave check before handing the entity to the DAO.
            return _DAO.Update(entity);
        }
        //
        // Summary:
        //     Updates the entity in the Database checking permissions
        //
        // Parameters:
        //   entity:
        //     Entity to save
        //
        // Returns:
        //     The entity after it was saved
        /// <summary>
        /// It update the entity in the Database checking permissions.
        /// </summary>
        /// <param name="entity"> Entity to update. </param>
        /// <returns> The entity after it was saved.
        /// </returns>
        public CostoDirectosIndirectosMovimientoDetalle UpdateSL(CostoDirectosIndirectosMovimientoDetalle entity)
        {
            // Same steps as Update: the session access check, then the DAO update.
            IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)((Spring.Objects.Factory.IObjectFactory)contexto).GetObject("ServiciosEmpresa");
            bool validacion = servicioEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!validacion)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removes the entity
        /// </summary>
        /// <param name="entity">It is the entity that will be deleted</param>
        public void Delete(CostoDirectosIndirectosMovimientoDetalle entity)
        {
            // Deletion goes straight to MakeTransient without the session access check that comes
            // before Save and Update.
            _DAO.MakeTransient(entity);
        }
        #endregion

    }
}
