/*
 * Serves the ArticulosMaxMinReOPeriodo records, which hold per-article maximum, minimum, reorder
 * point and sales-period figures for each company and branch. Save and Update first check the
 * company stored in the web session through the ServiciosEmpresa service, and throw when it is
 * denied. FindById, FindAll and Delete pass straight to the injected DAO.
 * ObtenerParametrosMAXMINPRoPorArticuloSucursal does not use the DAO: it builds SQL text, runs it
 * through ServiciosBaseDatos inside the current transaction, and maps each returned row by column
 * position into a new entity.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Web.Mvc;
using System.Web.Security;
using System.Web;
using VelleLio.Base.View;
using System.Data.SqlClient;
using Spring.Context;
using Spring.Context.Support;
using System.Data;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Esta clase ofrece el servicio de 
    /// acceso a datos para la entidad "ArticulosMaxMinReOPeriodo"
    /// </summary>
    public class ServiciosArticulosMaxMinReOPeriodo : ServiciosBarraBotones<ArticulosMaxMinReOPeriodo, int>, IServiciosArticulosMaxMinReOPeriodo
    {
        #region Miembros de ServiciosArticulosMaxMinReOPeriodo

        /// <summary>
        /// Typed DAO used for every CRUD call; the same object is also handed to the base class in
        /// the constructor.
        /// </summary>
        private readonly IArticulosMaxMinReOPeriodoDAO _DAO;
        /// <summary>
        /// Each service instance creates its own SessionManager; it is read only for
        /// currentDataBase, which selects the open transaction.
        /// </summary>
        private SessionManager sm = new SessionManager();

        #endregion

        #region Constructores

        /// <summary>
        /// Constructor de la clase, usado por Spring.NET
        /// </summary>
        /// <param name="dao">Objeto con la implementación de <see cref="IArticulosMaxMinReOPeriodoDAO" /> usado
        /// por Spring.NET para la inyección de dependencias.</param>
        public ServiciosArticulosMaxMinReOPeriodo(IArticulosMaxMinReOPeriodoDAO dao)
            : base(dao)
        {
            // Kept so the CRUD methods can call the DAO through its own interface rather than
            // through the base class.
            this._DAO = dao;
        }

        /// <summary>
        /// Returns the max/min/reorder rows for one article in one company; idSucursal 0 widens the
        /// search to every branch of that company. An empty list, never null, is returned when
        /// nothing matches.
        /// </summary>
        public List<ArticulosMaxMinReOPeriodo> ObtenerParametrosMAXMINPRoPorArticuloSucursal(int idEmpresa, int idSucursal, int idArticulo ) 
        {
            // The database service is fetched by name from the Spring context; the cast throws if
            // that object is not an IServiciosBaseDatos.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            // The same transaction is passed to both ObtenerDiversos and ObtenerDataTable, so both
            // reads see the same uncommitted state of the database named by the session manager.
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            bool verificarSoloCapturaenSysSucursal=false;
            // Reads a general setting by key with 0, 0 as the first two arguments; a null result
            // means the setting is absent and the flag stays false.
            dynamic diversosConSistemaSucursalCFG = servBaseDatos.ObtenerDiversos(0, 0, "DiversosInventariosMostrarInformacionSoloSucursalesconPermiso", transaccion);
            if (diversosConSistemaSucursalCFG != null)
            {
                // Convert.ToBoolean accepts only the text "True" or "False" in any case, and
                // throws on any other text.
                verificarSoloCapturaenSysSucursal = Convert.ToBoolean(diversosConSistemaSucursalCFG.ToString());
            }            
            
                       
            List<ArticulosMaxMinReOPeriodo> listaArticuloMaxMinRpo = new List<ArticulosMaxMinReOPeriodo>();
            StringBuilder sbQuery = new StringBuilder(); 
            // Column order here fixes the indexes read below: 0 id, 1 to 3 company, 4 to 6 branch,
            // 7 to 9 article, 10 to 20 the figures and dates. Adding or moving a column shifts
            // every later index.
            sbQuery.Append("  SELECT amm.id, amm.idEmpresa, emp.clave, emp.nombre,  ");
            sbQuery.Append("  amm.idSucursal,suc.clave, suc.nombre,  ");
            sbQuery.Append("  amm.idArticulo,art.clave, art.nombre,  ");
            sbQuery.Append("  amm.maximo,amm.minimo,amm.puntoReorden,amm.ventaTotalPeriodos,amm.ventaPromedioPeriodos,  ");
            sbQuery.Append("  amm.periodosConsiderados,amm.porFacturacion,amm.periodo,amm.clave, amm.fecha, amm.fechaCambio  ");
            sbQuery.Append("  FROM tblArticulosMaxMinReOPeriodo amm  ");
            sbQuery.Append("  inner join tblEmpresas emp on emp.id = amm.idEmpresa  ");
            sbQuery.Append("  inner join tblSucursales suc on suc.id = amm.idSucursal ");
            sbQuery.Append("  inner join tblArticulos art on art.id = amm.idArticulo ");
            // Example: idEmpresa 1, idSucursal 0, idArticulo 25 gives "where amm.idEmpresa = 1 and
            // amm.idArticulo = 25". With idSucursal 3, the clause also adds "amm.idSucursal = 3".
            if (idSucursal == 0)
            {
                sbQuery.AppendFormat(" where amm.idEmpresa = {0}  and amm.idArticulo = {1}    ", idEmpresa, idArticulo);
            }
            else
            {
                sbQuery.AppendFormat(" where amm.idEmpresa = {0} and amm.idSucursal = {1} and amm.idArticulo = {2}    ", idEmpresa, idSucursal, idArticulo);
            }
            
            // With one article fixed, the order in effect comes from the company key and then the
            // branch key.
            sbQuery.Append("  order by art.clave, emp.clave, suc.clave  ");
            DataTable dtMinMax = servBaseDatos.ObtenerDataTable(transaccion, sbQuery.ToString());

            // Zero rows skips the loop, and the empty list created above is returned.
            if (dtMinMax.Rows.Count > 0)
            {
                ArticulosMaxMinReOPeriodo articuloMinMax;
                foreach (DataRow dr in dtMinMax.Rows)
                {
                    // A fresh entity per row, so any column skipped below keeps the entity's
                    // default value.
                    articuloMinMax = new ArticulosMaxMinReOPeriodo();
                    // Each column is checked for DBNull and then for empty text before parsing, so
                    // only present values are assigned.
                    if (dr[0] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(dr[0].ToString()))
                        {
                            articuloMinMax.Id = int.Parse(dr[0].ToString());
                        }
                    }

                    if (dr[1] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(dr[1].ToString()))
                        {
                            // The company key is parsed as int, while the article key below is
                            // kept as a string.
                            articuloMinMax.Empresa = new EmpresaDTO
                            {
                                Id = int.Parse(dr[1].ToString()),
                                Clave = int.Parse(dr[2].ToString()),
                                Nombre = dr[3].ToString()
                            };
                        }
                    }
                    // Columns 7 to 20 are read only inside this branch, so they are mapped only
                    // when idSucursal is not null. The inner join to tblSucursales already removes
                    // rows whose idSucursal has no match.
                    if (dr[4] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(dr[4].ToString()))
                        {
                            articuloMinMax.Sucursal = new SucursalDTO
                            {
                                Id = int.Parse(dr[4].ToString()),
                                Clave = int.Parse(dr[5].ToString()),
                                Nombre = dr[6].ToString()
                            };
                        }
                        if (dr[7] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[7].ToString()))
                            {
                                // The article key in column 8 is stored as text without parsing.
                                articuloMinMax.Articulo = new ArticuloDTO
                                {
                                    Id = int.Parse(dr[7].ToString()),
                                    Clave = dr[8].ToString(),
                                    Nombre = dr[9].ToString()
                                };
                            }
                        }
                        if (dr[10] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[10].ToString()))
                            {
                                // ToString and Decimal.Parse both use the current culture, so the
                                // value survives the round trip through text.
                                articuloMinMax.Maximo = Decimal.Parse(dr[10].ToString());
                            }
                        }
                        if (dr[11] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[11].ToString()))
                            {
                                articuloMinMax.Minimo = Decimal.Parse(dr[11].ToString());
                            }
                        }
                        if (dr[12] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[12].ToString()))
                            {
                                // The puntoReorden column is stored in the Reorden property.
                                articuloMinMax.Reorden = Decimal.Parse(dr[12].ToString());
                            }
                        }
                        if (dr[13] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[13].ToString()))
                            {
                                articuloMinMax.VentaTotalPeriodos = Decimal.Parse(dr[13].ToString());
                            }
                        }
                        if (dr[14] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[14].ToString()))
                            {
                                articuloMinMax.VentaPromedioPeriodos = Decimal.Parse(dr[14].ToString());
                            }
                        }
                        if (dr[15] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[15].ToString()))
                            {
                                articuloMinMax.PeriodosConsiderados = int.Parse(dr[15].ToString());
                            }
                        }
                        if (dr[16] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[16].ToString()))
                            {
                                // A bit column prints as "True" or "False", which
                                // Convert.ToBoolean turns back into a bool.
                                articuloMinMax.PorFacturacion = Convert.ToBoolean(dr[16].ToString());
                            }
                        }
                        if (dr[17] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[17].ToString()))
                            {
                                articuloMinMax.Periodo = int.Parse(dr[17].ToString());
                            }
                        }
                        if (dr[18] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[18].ToString()))
                            {
                                // This is the record's own key in column 18, separate from the
                                // company, branch and article keys.
                                articuloMinMax.Clave = int.Parse(dr[18].ToString());
                            }
                        }
                        if (dr[19] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[19].ToString()))
                            {
                                // The date is turned into text and parsed back with
                                // Convert.ToDateTime under the current culture.
                                articuloMinMax.Fecha = Convert.ToDateTime(dr[19].ToString());
                            }
                        }
                        if (dr[20] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[20].ToString()))
                            {
                                articuloMinMax.FechaCambio = Convert.ToDateTime(dr[20].ToString());
                            }
                        }
                    }
                    // Every row adds one entity, even when some of its columns were null.
                    listaArticuloMaxMinRpo.Add(articuloMinMax);
                }
            }
            return listaArticuloMaxMinRpo;
        }

        #endregion

        #region Miembros de IArticulosMaxMinServices

        /// <summary>
        /// Guarda una entidad de tipo <see cref="ArticulosMaxMinReOPeriodo" /> en la persistencia contenida por
        /// <see cref="IArticulosMaxMinReOPeriodoDAO" />
        /// </summary>
        /// <param name="entity"><see cref="ArticulosMaxMinReOPeriodo" /> que será guardada</param>
        /// <returns>La misma entidad después de ser persistida.</returns>
        public ArticulosMaxMinReOPeriodo Save(ArticulosMaxMinReOPeriodo entity)
        {


            // The company service is resolved from the Spring context on each call, not injected.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servEmpresas = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            // The company id comes from Session["idEmpresa"]. The call fails with an exception if
            // that key is missing or is not a whole number, and the same happens when there is no
            // HttpContext.
            bool validarEmpresa = servEmpresas.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (validarEmpresa == false)
            {
                // The exception stops the save before the DAO is called, so nothing is written
                // when access is denied.
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // Saving is done only after the access check has passed.
            return this._DAO.Save(entity);

            
        }

        /// <summary>
        /// Recupera una entidad de la peristencia atraves de su identificador 
        /// único, la cual es contenida por <see cref="IArticulosMaxMinReOPeriodoDAO" />.
        /// </summary>
        /// <param name="id">El identificador único de la entidad que se desea recuperar.</param>
        /// <returns>Un objeto con los valores contenidos en la peristência, o
        /// null en caso de que el identifiador no sea encontrado.</returns>
        public ArticulosMaxMinReOPeriodo FindById(int id)
        {
            // Unlike Save and Update, this runs no company access check.
            return this._DAO.FindById(id);
        }


        /// <summary>
        /// Recupera todas las entidades de tipo <see cref="ArticulosMaxMinReOPeriodo" /> de la peristencia contenidas por
        /// <see cref="IArticulosMaxMinReOPeriodoDAO" />
        /// </summary>
        /// <returns> Lista con todas las entidades recuperadas, lista vacía en caso de no encontrar ninguna entidad.</returns>
        public IList<ArticulosMaxMinReOPeriodo> FindAll()
        {
            // Returns every record through the DAO with no company filter or access check.
            return this._DAO.FindAll();
        }



        /// <summary>
        /// Actualiza una entidad de tipo <see cref="ArticulosMaxMinReOPeriodo" /> en la persistencia contenida por
        /// <see cref="IArticulosMaxMinReOPeriodoDAO" />
        /// </summary>
        /// <param name="entity"><see cref="ArticulosMaxMinReOPeriodo" /> que sera actualizada</param>
        /// <returns>La entidad con la información actualizada.</returns>
        public ArticulosMaxMinReOPeriodo Update(ArticulosMaxMinReOPeriodo entity)
        {
            // Runs the same access check as Save; see there for how the session company id is
            // read.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servEmpresas = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            bool validarEmpresa = servEmpresas.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (validarEmpresa == false)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            // Updating is done only after the access check has passed.
            return this._DAO.Update(entity);

            
        }

        /// <summary>
        /// Elimina una entidad de tipo <see cref="ArticulosMaxMinReOPeriodo" /> en la persistencia contenida por
        /// <see cref="IArticulosMaxMinReOPeriodoDAO" />
        /// </summary>
        /// <param name="entity"><see cref="ArticulosMaxMinReOPeriodo" /> que sera eliminada</param>
        public void Delete(ArticulosMaxMinReOPeriodo entity)
        {

            // Deletion goes through MakeTransient with no access check, unlike Save and Update.
            this._DAO.MakeTransient(entity);     
        }
        #endregion
    }
}
