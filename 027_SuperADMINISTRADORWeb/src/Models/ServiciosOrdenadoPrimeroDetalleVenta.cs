/*
 * Manages OrdenadoPrimeroDetalleVenta records. Each public CRUD method forwards to an SL
 * counterpart that holds the actual logic. Saving and updating first resolve ServiciosEmpresa from
 * the Spring context and validate access for the company id stored in the HTTP session. If access
 * is refused, they throw VelleLioException with ERROR0001. Saving also checks that the Clave and
 * ReporteVenta.Id pair is not already taken. Deletion bypasses the DAO and runs a SQL delete
 * inside the current transaction of the session's database.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System;
    using System.Web;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Data.SqlClient;

    using NHibernate;
    using NHibernate.Criterion;

    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using VelleLio.Infraestructure.Core.DataInterfaces;
    using VelleLio.Base.Data;
    using VelleLio.Base.View;
    using VelleLio.Base.Excepciones;

    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    using Spring.Context;
    using Spring.Context.Support;
    using Spring.Objects.Factory;

    public class ServiciosOrdenadoPrimeroDetalleVenta : ServiciosBarraBotones<OrdenadoPrimeroDetalleVenta, int>, IServiciosOrdenadoPrimeroDetalleVenta
    {
        private readonly IOrdenadoPrimeroDetalleVentaDAO _DAO;

        /// <summary>
        /// Supplies currentDataBase, the name DeleteSL uses to find the open SQL transaction.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosOrdenadoPrimeroDetalleVenta(IOrdenadoPrimeroDetalleVentaDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        #region IOrdenadoPrimeroDetalleVentaDAO Members

        public OrdenadoPrimeroDetalleVenta Save(OrdenadoPrimeroDetalleVenta entity)
        {
            return SaveSL(entity);
        }

        public OrdenadoPrimeroDetalleVenta SaveSL(OrdenadoPrimeroDetalleVenta entity)
        {

            // The company service is looked up from the Spring context on every call rather than
            // injected, so it must be registered under the name ServiciosEmpresa.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa _ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // The company id is read from the ASP.NET session as text. If the key is absent,
            // ToString throws NullReferenceException. A non-numeric value makes Convert.ToInt32
            // throw FormatException. Either happens before any access check.
            bool permiso = _ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!permiso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // The names pair by position with the two values below, so Clave and the parent
            // report's Id form one compound duplicate test. entity.ReporteVenta must be non-null,
            // or the next line throws.
            string[] nombreParametros = { "Clave", "ReporteVenta.Id" };
            this.ExisteEntidadPorClave(nombreParametros, new object[] { entity.Clave, entity.ReporteVenta.Id });
            // The save happens only after ExisteEntidadPorClave has returned without throwing.
            return _DAO.Save(entity);
        }

        public OrdenadoPrimeroDetalleVenta FindById(int id)
        {
            return FindByIdSL(id);
        }

        public OrdenadoPrimeroDetalleVenta FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<OrdenadoPrimeroDetalleVenta> FindAll()
        {
            return FindAllSL();
        }

        public IList<OrdenadoPrimeroDetalleVenta> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public OrdenadoPrimeroDetalleVenta Update(OrdenadoPrimeroDetalleVenta entity)
        {
            return UpdateSL(entity);
        }

        public OrdenadoPrimeroDetalleVenta UpdateSL(OrdenadoPrimeroDetalleVenta entity)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa _ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool permiso = _ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!permiso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Update repeats the access check but not the key check, so a changed Clave is not
            // tested for duplicates.
            return _DAO.Update(entity);
        }

        public void Delete(OrdenadoPrimeroDetalleVenta entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(OrdenadoPrimeroDetalleVenta entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The transaction is fetched for sm.currentDataBase, so the delete runs inside
            // whatever transaction is already open on that database.
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            
            // The row is removed with a SQL statement built from entity.Id. For an Id of 42, the
            // text is "delete tblOrdenadosPrimeroDetalleVenta where id = 42;".
            _ServiciosBaseDatos.ExecuteNonQuery("delete tblOrdenadosPrimeroDetalleVenta where id = " + entity.Id.ToString() + ";", tran);
        }

        #endregion
    }
}
