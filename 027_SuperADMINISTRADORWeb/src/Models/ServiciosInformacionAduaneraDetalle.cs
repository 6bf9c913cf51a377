/*
 * Provides the service layer for InformacionAduaneraDetalle, mostly by passing calls through to
 * the injected DAO. Save and Update first check company access for the idEmpresa stored in the web
 * session and throw before anything is persisted if access is denied.
 * ObtenerInformacionAduaneraXMovimientoInventarioDetalle runs a raw SQL join on the transaction
 * NHibernateHelper holds for the session's current database. For each row it loads the
 * InformacionAduanera header through another Spring service. It then overwrites that header's
 * fields with the row's non-empty columns, read by position. Collaborating services are looked up
 * by name in the Spring context on every call, not injected.
 */
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data.SqlClient;
using System.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Class ServiciosInformacionAduaneraDetalle which contains all Business logic for INFORMACION ADUANERA (DETALLE).
    /// </summary>
    public class ServiciosInformacionAduaneraDetalle : ServiciosBarraBotones<InformacionAduaneraDetalle, int>, IServiciosInformacionAduaneraDetalle, IGenericServices<InformacionAduaneraDetalle, int>
    {
        /// <summary>
        /// DAO passed in through the constructor and also handed to the base class; every CRUD
        /// method and the parameter search go through it.
        /// </summary>
        private readonly IInformacionAduaneraDetalleDAO _DAO;
        /// <summary>
        /// Its currentDataBase value chooses which open transaction the raw SQL read joins, so that
        /// the read sees uncommitted work on the same connection.
        /// </summary>
        SessionManager sm = new SessionManager();
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiciosInformacionAduaneraDetalle"/> class.
        /// </summary>
        /// <param name="dao">IInformacionAduaneraDetalleDAO instance.</param>
        public ServiciosInformacionAduaneraDetalle(IInformacionAduaneraDetalleDAO dao) : base(dao)
        {
            // Kept in a typed field so the members specific to IInformacionAduaneraDetalleDAO can
            // be reached, which the base class reference cannot do.
            _DAO = dao;
        }

        /// <summary>
        /// Search ListaInformacionAduanera instance
        /// </summary>
        /// <returns>A ListaInformacionAduanera instance.</returns>
        public ListaInformacionAduanera ObtenerInformacionAduaneraXMovimientoInventarioDetalle(long idMovimientoInventarioDetalle)
        {
            // Public entry point that delegates unchanged to the SQL-based implementation below.
            return this.ObtenerInformacionAduaneraXMovimientoInventarioDetalleSQL(idMovimientoInventarioDetalle);
        }

        /// <summary>
        /// Search ListaInformacionAduanera instance
        /// </summary>
        /// <returns>A ListaInformacionAduanera instance.</returns>
        public ListaInformacionAduanera ObtenerInformacionAduaneraXMovimientoInventarioDetalleSQL(long idMovimientoInventarioDetalle)
        {
            // Resolved by object name from the Spring context on each call; a missing or renamed
            // object definition fails here at runtime, not at construction.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosInformacionAduanera ServiciosInformacionAduanera = (IServiciosInformacionAduanera)ctx.GetObject("ServiciosInformacionAduanera");

            // The database name is turned into a string and used to fetch the current
            // SqlTransaction, which both the query below and the header lookups run alongside.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Returned as is, empty, when the query finds no rows or every header lookup yields
            // null.
            ListaInformacionAduanera ListaInformacionAduanera = new ListaInformacionAduanera();

            // The select lists ifa.* before ifad.*, so every dr[n] index below counts the header
            // table's columns first and the detail table's after them. Reordering or adding
            // columns in either table shifts which value each index reads.
            DataTable dt = ServiciosBaseDatos.ObtenerDataTable(transaction, string.Format(" select ifa.*,ifad.* from tblInformacionAduaneraDetalle ifad  inner join tblInformacionAduanera ifa on  ifad.idInformacionAduanera = ifa.id where ifad.idMovimientoInventarioDetalle = {0} ", idMovimientoInventarioDetalle ));
            if (dt.Rows.Count > 0)
            {
                InformacionAduanera InformacionAduaneras;
                long idInformacionAduanera;
                foreach (DataRow dr in dt.Rows)
                {
                    // A fresh empty instance is kept when the header id is 0, so such a row still
                    // produces an item built only from row columns.
                    InformacionAduaneras = new InformacionAduanera();
                    // Column 0 is the header's id. It is parsed as an int and then widened to
                    // long, so a value outside the int range throws OverflowException and stops
                    // the whole read.
                    idInformacionAduanera = int.Parse(dr[0].ToString());
                    if (idInformacionAduanera != 0)
                    {
                        // Loads the complete header so that properties with no matching column in
                        // this row keep their stored values. A null result causes the row to be
                        // skipped below.
                        InformacionAduaneras = ServiciosInformacionAduanera.ObtenerInformacionAduaneraxID(int.Parse(idInformacionAduanera.ToString()));
                    }

                    // Only rows with a usable header object are added; a null lookup drops the row
                    // silently.
                    if (InformacionAduaneras != null)
                    {
                        // Id is reassigned from the row even when the header was loaded by that
                        // same id, so an item built from the empty instance also gets it.
                        InformacionAduaneras.Id =  int.Parse(dr[0].ToString());
                        // Every column below follows the same rule: if it is DBNull or converts to
                        // an empty string, the property keeps the value from the loaded header;
                        // otherwise the row value replaces it.
                        if (dr[1] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[1].ToString()))
                            {
                                // Related entities are set as stubs that carry only an Id, not
                                // fully loaded objects.
                                InformacionAduaneras.Empresa = new EmpresaDTO() {Id  = int.Parse(dr[1].ToString()) };
                            }
                        }

                        if (dr[2] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[2].ToString()))
                            {
                                InformacionAduaneras.Sucursal = new SucursalDTO() { Id = int.Parse(dr[2].ToString()) };
                            }
                        }

                        if (dr[3] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[3].ToString()))
                            {
                                InformacionAduaneras.CuentaInventario = new Core.CuentaInventario() {Id = int.Parse(dr[3].ToString()) };
                            }
                        }

                        if (dr[4] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[4].ToString()))
                            {
                                InformacionAduaneras.ArticuloServicio = new ArticuloDTO() { Id = int.Parse(dr[4].ToString()) };
                            }
                        }


                        if (dr[5] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[5].ToString()))
                            {
                                // The costing reference is stored as an ArticuloCosteo stub, even
                                // though the property name suggests a bare id.
                                InformacionAduaneras.IdArticuloCosteo = new ArticuloCosteo() { Id = int.Parse(dr[5].ToString()) } ;
                            }
                        }

                        if (dr[6] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[6].ToString()))
                            {
                                InformacionAduaneras.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO() { Id = int.Parse(dr[6].ToString()) };
                            }
                        }

                        if (dr[7] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[7].ToString()))
                            {
                                // Stored as a plain int id, unlike the stub objects set above.
                                InformacionAduaneras.IdCompraDetalle = int.Parse(dr[7].ToString());
                            }
                        }

                        if (dr[8] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[8].ToString()))
                            {
                                InformacionAduaneras.ComprobanteSerie = dr[8].ToString();
                            }
                        }

                        if (dr[9] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[9].ToString()))
                            {
                                InformacionAduaneras.ComprobanteFolio = int.Parse(dr[9].ToString());
                            }
                        }

                        if (dr[10] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[10].ToString()))
                            {
                                // Dates are converted from their string form with
                                // Convert.ToDateTime, which parses using the current thread
                                // culture.
                                InformacionAduaneras.FechaEntrada = Convert.ToDateTime(dr[10].ToString());
                            }
                        }

                        if (dr[11] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[11].ToString()))
                            {
                                InformacionAduaneras.FechaPedimento = Convert.ToDateTime(dr[11].ToString());
                            }
                        }

                        if (dr[12] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[12].ToString()))
                            {
                                InformacionAduaneras.NumeroPedimento = dr[12].ToString();
                            }
                        }

                        if (dr[13] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[13].ToString()))
                            {
                                InformacionAduaneras.Aduana = dr[13].ToString();
                            }
                        }

                        if (dr[14] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[14].ToString()))
                            {
                                InformacionAduaneras.AgenciaAduanal = dr[14].ToString();
                            }
                        }

                        if (dr[15] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[15].ToString()))
                            {
                                InformacionAduaneras.IdArticuloCosteoSalida = new ArticuloCosteo() { Id = int.Parse(dr[15].ToString()) };
                            }
                        }

                        if (dr[16] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[16].ToString()))
                            {
                                InformacionAduaneras.MovimientoInventarioDetalleSalida = new MovimientoInventarioDetalleDTO() { Id = int.Parse(dr[16].ToString()) };
                            }
                        }

                        if (dr[17] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[17].ToString()))
                            {
                                InformacionAduaneras.IdVentaDetalle = int.Parse(dr[17].ToString());
                            }
                        }

                        if (dr[18] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[18].ToString()))
                            {
                                InformacionAduaneras.ComprobanteSerieSalida = dr[18].ToString();
                            }
                        }

                        if (dr[19] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[19].ToString()))
                            {
                                InformacionAduaneras.ComprobanteFolioSalida = int.Parse(dr[19].ToString());
                            }
                        }

                        if (dr[20] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[20].ToString()))
                            {
                                InformacionAduaneras.FechaSalida = Convert.ToDateTime(dr[20].ToString());
                            }
                        }

                        if (dr[21] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[21].ToString()))
                            {
                                // The quantity is parsed with decimal.Parse from its string form
                                // under the current culture. A culture whose decimal separator
                                // does not match the formatted value throws or misreads it; for
                                // example "1.5" under a comma-decimal culture is not read as one
                                // and a half.
                                InformacionAduaneras.CantidadEntrada = decimal.Parse(dr[21].ToString());
                            }
                        }

                        if (dr[22] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[22].ToString()))
                            {
                                InformacionAduaneras.CantidadSalida = decimal.Parse(dr[22].ToString());
                            }
                        }

                        if (dr[23] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[23].ToString()))
                            {
                                InformacionAduaneras.Existencia = decimal.Parse(dr[23].ToString());
                            }
                        }
                        // Index 27 is read directly after 23, so columns 24 to 26 are never read.
                        // Whether 27 falls in the header or the detail part of the row depends on
                        // how many columns tblInformacionAduanera has.
                        if (dr[27] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[27].ToString()))
                            {
                                InformacionAduaneras.CantidadMovimientoActual = decimal.Parse(dr[27].ToString());
                            }
                        }

                        // The header object becomes the list item; the detail row is not returned
                        // as its own entity.
                        ListaInformacionAduanera.Add(InformacionAduaneras);
                    }
                }
            }

            // One item per surviving row, in the order the query returned them, which no ORDER BY
            // fixes.
            return ListaInformacionAduanera;
        }

        /// <summary>
        /// Search ListaInformacionAduanera instance by the given parameters.
        /// </summary>
        /// <returns>A ListaInformacionAduanera instance.</returns>
        public ListaInformacionAduanera ObtenerInformacionAduaneraXParametros(int idEmpresa, int idSucursal, long idArticulo, string Pedimento, string fechaPedimento, int idCuentaInventario)
        {
            // Goes straight to the DAO with no access check, passing the pedimento and date
            // strings unchanged.
            return _DAO.ObtenerInformacionAduaneraXParametros(idEmpresa, idSucursal, idArticulo, Pedimento, fechaPedimento, idCuentaInventario);
        }

        /// <summary>
        /// Saves a new instance of the <see cref="InformacionAduaneraDetalle"/> class.
        /// </summary>
        /// <param name="entity">InformacionAduaneraDetalle instance.</param>
        /// <returns>A InformacionAduaneraDetalle instance success.</returns>
        public InformacionAduaneraDetalle Save(InformacionAduaneraDetalle entity)
        {
            // The access check requires an HTTP context with idEmpresa in the session. A missing
            // key makes ToString throw NullReferenceException, and a non-numeric value makes
            // Convert.ToInt32 throw FormatException.
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // The call passes 0 and false as the other two arguments; a result of false stops the
            // save.
            bool permiso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!permiso)
            {
                // Thrown before the DAO is touched, so a denied save persists nothing.
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // The access check is the only step before persisting; no key-uniqueness lookup runs
            // here.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Search InformacionAduaneraDetalle class instance by its ID.
        /// </summary>
        /// <param name="id">Entity identifier.</param>
        /// <returns>A InformacionAduaneraDetalle instance if ID exists, otherways null.</returns>
        public InformacionAduaneraDetalle FindById(int id)
        {
            // Reads need no session or access check and return whatever the DAO returns for this
            // id.
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Search all the InformacionAduaneraDetalle class instances.
        /// </summary>
        /// <returns>A IList InformacionAduaneraDetalle instance.</returns>
        public IList<InformacionAduaneraDetalle> FindAll()
        {
            // Returns the DAO's full list with no company or session filtering applied here.
            return _DAO.FindAll();
        }

        /// <summary>
        /// Updates a InformacionAduaneraDetalle instance.
        /// </summary>
        /// <param name="entity">InformacionAduaneraDetalle instance.</param>
        /// <returns>The updated InformacionAduaneraDetalle instance.</returns>
        public InformacionAduaneraDetalle Update(InformacionAduaneraDetalle entity)
        {
            // Same access check as Save, with the same exceptions when the session value is
            // missing or malformed.
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool permiso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!permiso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Reached only after access has been granted; the DAO's returned instance is passed
            // back to the caller.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletes an InformacionAduaneraDetalle instance.
        /// </summary>
        /// <param name="entity">InformacionAduaneraDetalle instance.</param>
        public void Delete(InformacionAduaneraDetalle entity)
        {
            // Deletion goes through MakeTransient with no access check, unlike Save and Update.
            _DAO.MakeTransient(entity);
        }
    }
}
