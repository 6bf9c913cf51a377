/*
 * Loads and stores monthly seller bonus records (year, month, user, portfolio and client figures,
 * margin, authorization and per-line detail). Reads run hand-built SQL on the transaction of the
 * session's current database and map each row to a BonoVendedor by column position. For each
 * header row, a second query loads its detail lines. Writes go through the injected DAO only after
 * the company stored in the web session passes ServiciosEmpresa.ValidarAcceso. Each public Save,
 * FindById, FindAll, Update and Delete method simply calls the matching SL-suffixed method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
using Spring.Context;
using System.Data;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosBonoVendedor : ServiciosBarraBotones<BonoVendedor, System.Int32>, IServiciosBonoVendedor
    {
        /// <summary>
        /// DAO received in the constructor and used by all write, FindById and FindAll calls; the
        /// query methods below go through IServiciosBaseDatos instead.
        /// </summary>
        private readonly IBonoVendedorDAO _DAO;
        /// <summary>
        /// Its currentDataBase picks which database's current transaction every query in this class
        /// runs on.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        /// <summary>
        /// The private ObtenerBonoVendedor reads this result by index, so the column order
        /// (positions 0 to 14) must stay as it is. isnull turns a missing authorizer into id 0,
        /// which is how dr[10] &gt; 0 detects "not authorized by anyone". autorizoFecha is left
        /// nullable and is checked for DBNull. The text ends with a space so a where clause can be
        /// appended directly.
        /// </summary>
        private string _select = @"select bv.id,bv.anio,bv.mes,u.id,u.clave,u.nombre,isnull(bv.carteraCredito,0),isnull(bv.clientesActivos,0),isnull(bv.clientesNuevos,0),isnull(bv.autorizado,0),isnull(au.id,0),isnull(au.clave,0),isnull(au.nombre,''),bv.autorizoFecha, isnull(bv.MargenUtilidad,0) 
 from tblBonoVendedor bv 
 inner join tblUsuarios u on u.id = bv.idUsuario 
 left join tblUsuarios au on au.id = bv.idAutorizoUsuario ";

        /// <summary>
        /// Read by position 0 to 7 in ObtenerBonoVendedorDetalle. The left join with isnull gives
        /// unit id 0 when a detail line has no unit.
        /// </summary>
        private string _selectDetalle = @"select bvd.id,n.id,n.lineaImpresion,n.nombre,isnull(bvu.id,0),isnull(bvu.clave,0),isnull(bvu.nombre,''),isnull(bvd.presupuesto,0) 
 from tblBonoVendedorDetalle bvd 
 inner join tblNiveles n on n.id = bvd.idLinea 
 left join tblBonoVendedorUnidad bvu on bvu.id = bvd.idUnidad ";

        public ServiciosBonoVendedor(IBonoVendedorDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Returns the distinct years that have bonus records, optionally only for one user. The
        /// list is never empty: with no rows, for example for a user who has no records yet, it
        /// contains only the current year.
        /// </summary>
        public List<int> ObtenerAnios(int idUsuario = 0)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos nhibernateContext = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<int> retorno = new List<int>();
            string sql = @"select distinct anio from tblBonoVendedor";
            // A zero or negative idUsuario adds no filter, so years from all users are returned.
            if (idUsuario > 0)
            {
                sql += @" where idUsuario = " + idUsuario + @";";
            }
            DataTable dt = nhibernateContext.ObtenerDataTable(transaction, sql);
            foreach (DataRow dr in dt.Rows)
            {
                retorno.Add(Convert.ToInt32(dr[0]));
            }
            if (retorno.Count == 0)
            {
                retorno.Add(DateTime.Now.Year);
            }
            return retorno;
        }

        /// <summary>
        /// With idUsuario &gt; 0 the result always holds at least one item. It has either that
        /// user's stored records for the month, or one unsaved placeholder carrying only year,
        /// month and user id, which the caller can fill in and save. With idUsuario of 0 or less it
        /// returns every user's records for the period, which may be an empty list.
        /// </summary>
        public List<BonoVendedor> ObtenerBonoVendedor(int anio, int mes, int idUsuario)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos nhibernateContext = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<BonoVendedor> retorno = new List<BonoVendedor>();
            string where = string.Format("where bv.anio={0} and bv.mes={1}", anio, mes);
            if (idUsuario > 0)
            {
                // The placeholder is built up front but only added when the query finds nothing.
                // Its Detail is not filled.
                BonoVendedor nuevo = new BonoVendedor()
                {
                    Anio = anio, Mes = mes, Usuario = new UsuarioDTO() { Id = idUsuario }
                };
                retorno = ObtenerBonoVendedor(where + " and bv.idUsuario=" + idUsuario);
                if (retorno.Count == 0)
                {
                    retorno.Add(nuevo);
                }
            }
            else
            {
                retorno = ObtenerBonoVendedor(@where);
            }
            return retorno;
        }

        /// <summary>
        /// Runs _select plus the given filter and builds one BonoVendedor per row, including its
        /// details. Every header costs one extra detail query, so n rows mean n + 1 round trips.
        /// </summary>
        private List<BonoVendedor> ObtenerBonoVendedor(string where = "")
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos nhibernateContext = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<BonoVendedor> retorno = new List<BonoVendedor>();
            DataTable dt = nhibernateContext.ObtenerDataTable(transaction, _select + @where);
            foreach (DataRow dr in dt.Rows)
            {
                BonoVendedor nuevo = new BonoVendedor() {
                    Id = Convert.ToInt32(dr[0]), Anio = Convert.ToInt32(dr[1]), Mes = Convert.ToInt32(dr[2]), Usuario = new UsuarioDTO() { Id = Convert.ToInt32(dr[3]), Clave = Convert.ToInt32(dr[4]), Nombre = dr[5].ToString() },
                    CarteraCredito = Convert.ToDecimal(dr[6]), ClientesActivos = Convert.ToDecimal(dr[7]), ClientesNuevos = Convert.ToDecimal(dr[8]), Autorizado = Convert.ToBoolean(dr[9]), MargenUtilidad = Convert.ToDecimal(dr[14])
                };
                // The authorizer is set only when the left join matched; otherwise AutorizoUsuario
                // keeps its default.
                if (Convert.ToInt32(dr[10]) > 0)
                {
                    nuevo.AutorizoUsuario = new UsuarioDTO() { Id = Convert.ToInt32(dr[10]), Clave = Convert.ToInt32(dr[11]), Nombre = dr[12].ToString() };
                }
                // The date is converted only when the column is not DBNull, so an unauthorized
                // record keeps the property's default value.
                if (dr[13].GetType() != typeof(DBNull))
                {
                    nuevo.AutorizoFecha = Convert.ToDateTime(dr[13]);
                }
                // The detail lines are loaded with a separate query filtered by this header's id.
                nuevo.Detalle = ObtenerBonoVendedorDetalle(@" where bvd.idBonoVendedor = " + nuevo.Id);
                retorno.Add(nuevo);
            }
            return retorno;
        }

        /// <summary>
        /// Maps each detail row to a BonoVendedorDetalle with its Linea and Presupuesto. The
        /// BonoVendedor back-reference is not set here.
        /// </summary>
        private List<BonoVendedorDetalle> ObtenerBonoVendedorDetalle(string where = "")
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos nhibernateContext = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<BonoVendedorDetalle> retorno = new List<BonoVendedorDetalle>();
            DataTable dt = nhibernateContext.ObtenerDataTable(transaction, _selectDetalle + @where);
            foreach (DataRow dr in dt.Rows)
            {
                BonoVendedorDetalle nuevo = new BonoVendedorDetalle()
                {
                    Id = Convert.ToInt32(dr[0]),
                    Linea = new Linea() { Id = Convert.ToInt32(dr[1]), LineaImpresion = dr[2].ToString(), Nombre = dr[3].ToString() },
                    Presupuesto = Convert.ToDecimal(dr[7])
                };
                // Unit id 0 comes from isnull on an unmatched left join, so Unidad stays unset for
                // lines without a unit.
                if (Convert.ToInt32(dr[4]) > 0)
                {
                    nuevo.Unidad = new BonoVendedorUnidad() { Id = Convert.ToInt32(dr[4]), Clave = Convert.ToInt32(dr[5]), Nombre = dr[6].ToString() };
                }
                retorno.Add(nuevo);
            }
            return retorno;
        }

        #region Metodos para el uso de Spring y Silverlight

        public BonoVendedor Save(BonoVendedor entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Session["idEmpresa"] must be present and numeric: a missing key or a non-numeric value
        /// fails before the access check runs. A denied check throws VelleLioException with
        /// ERROR0001 and nothing is saved.
        /// </summary>
        public BonoVendedor SaveSL(BonoVendedor entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            bool accesoValido = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
			if (!accesoValido)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0);
            }
            // Each detail is pointed back to its parent before the DAO persists the graph. A null
            // Detail is skipped.
            if (entity.Detalle != null)
            {
                foreach (BonoVendedorDetalle item in entity.Detalle)
                {
                    item.BonoVendedor = entity;
                }
            }
            return _DAO.Save(entity);
        }
        public BonoVendedor FindById(int id)
        {
            return FindByIdSL(id);
        }

        /// <summary>
        /// Lookups go straight to the DAO without the company access check used by the write
        /// methods.
        /// </summary>
        public BonoVendedor FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<BonoVendedor> FindAll()
        {
            return FindAllSL();
        }

        public IList<BonoVendedor> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public BonoVendedor Update(BonoVendedor entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Follows the same steps as SaveSL (access check, then linking the details to the parent)
        /// but finishes with DAO.Update.
        /// </summary>
        public BonoVendedor UpdateSL(BonoVendedor entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            bool accesoValido = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
			if (!accesoValido)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0);
            }
            if (entity.Detalle != null)
            {
                foreach (BonoVendedorDetalle item in entity.Detalle)
                {
                    item.BonoVendedor = entity;
                }
            }
            return _DAO.Update(entity);

        }

        public void Delete(BonoVendedor entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Checks access and then calls MakeTransient on the entity. Unlike Save and Update, it
        /// does not touch Detail.
        /// </summary>
        public void DeleteSL(BonoVendedor entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            bool accesoValido = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!accesoValido)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0);
            }
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
