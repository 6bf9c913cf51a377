/*
 * Handles FiltrosDetalle records. Each public operation delegates to an SL variant, so both names
 * behave the same. SaveSL and UpdateSL first check access for the session's company through
 * ServiciosEmpresa, and saves also check that Clave is unique within the same ReporteUtileria.
 * Reads go straight to the DAO, and deletion bypasses the DAO with a SQL statement run in the
 * current database transaction.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using VelleLio.Base.View;
using Spring.Context;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosFiltrosDetalle : ServiciosBarraBotones<FiltrosDetalle, Int32>, IServiciosFiltrosDetalle, IGenericServices<FiltrosDetalle,Int32>
    {
        private readonly IFiltrosDetalleDAO _DAO;

        /// <summary>
        /// Per-instance session helper. DeleteSL reads the current database name from it to locate
        /// the open transaction.
        /// </summary>
        SessionManager sm = new SessionManager();

        public ServiciosFiltrosDetalle(IFiltrosDetalleDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public FiltrosDetalle Save(FiltrosDetalle entity)
        {
            return SaveSL(entity);
        }
        public FiltrosDetalle SaveSL(FiltrosDetalle entity)
        {
            //ValidarAccesoControl tiene que estar contenido en la clase ServiciosEmpresa
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Requires a web session holding a numeric idEmpresa; otherwise the conversion throws
            // before access is checked.
            bool usuarioValido = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!usuarioValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // The key is the pair of Clave and report id, so the same Clave may exist under a
            // different ReporteUtileria. A null ReporteUtileria throws here. The check's result is
            // ignored, so it can only block the save by throwing.
            string[] busquedasPorClave = { "Clave", "ReporteUtileria.Id" };
            ExisteEntidadPorClave(busquedasPorClave, new object[] { entity.Clave, entity.ReporteUtileria.Id });
            //Guarda la entidad

            return _DAO.Save(entity);
        }

        public FiltrosDetalle FindById(int id)
        {
            return FindByIdSL(id);
        }
        public FiltrosDetalle FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<FiltrosDetalle> FindAll()
        {
            return FindAllSL();
        }

        public IList<FiltrosDetalle> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public FiltrosDetalle Update(FiltrosDetalle entity)
        {
            return UpdateSL(entity);
        }
        /// <summary>
        /// Unlike SaveSL, updates skip the Clave uniqueness check.
        /// </summary>
        public FiltrosDetalle UpdateSL(FiltrosDetalle entity)
        {
            //ValidarAccesoControl tiene que estar contenido en la clase ServiciosEmpresa
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool usuarioValido = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!usuarioValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }

        public void Delete(FiltrosDetalle entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(FiltrosDetalle entity)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosBaseDatos servicioBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            // The statement is given the transaction NHibernateHelper holds for the session's
            // current database.
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);


            // Removes the row directly by Id, with no access check. Example: an entity with Id 42
            // produces "delete tblFiltrosDetalle where id = 42;".
            servicioBaseDatos.ExecuteNonQuery("delete tblFiltrosDetalle where id = " + entity.Id.ToString() + ";", tx);
        }


    }
}
