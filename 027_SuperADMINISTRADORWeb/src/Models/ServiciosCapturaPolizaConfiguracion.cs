/*
 * Service for the per-company CapturaPolizaConfiguracion record that combines DAO-based create,
 * read, update and delete with a direct SQL lookup joining the configuration to its company. Each
 * lookup method builds a WHERE fragment and hands it to ObtenerCapturaPolizaConfiguracionSQL. That
 * method appends the fragment to the shared _select text, runs it through the ServiciosBaseDatos
 * object from the Spring context under the current transaction, and maps the first row with Fill.
 * The public Save, FindById, FindAll, Update and Delete members delegate to their SL counterparts.
 * SaveSL and UpdateSL validate the session's company before touching the DAO.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Data.SqlClient;
using System.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCapturaPolizaConfiguracion:ServiciosBarraBotones<CapturaPolizaConfiguracion,int>, IServiciosCapturaPolizaConfiguracion
    {
	    private readonly ICapturaPolizaConfiguracionDAO _DAO;
        /// <summary>
        /// Supplies currentDataBase, whose string form picks the transaction that NHibernateHelper
        /// returns.
        /// </summary>
        SessionManager sm = new SessionManager();

        /// <summary>
        /// Fill reads these columns by position: 0 id, 1 company id, 2 clave, 3 nombre, 4 flag. The
        /// trailing where 1=1 lets each filter be appended as an " and ..." fragment. The NOLOCK
        /// hints make SQL Server read without taking shared locks.
        /// </summary>
        string _select = "select cpc.id ,cpc.idEmpresa,emp.clave,emp.nombre,isnull(cpc.NoPolizaDescuadrada,0) from tblCapturaPolizaConfiguracion cpc with(NOLOCK)  "
             + " inner join tblEmpresas emp with(NOLOCK) on emp.id = cpc.idEmpresa  where 1=1 ";
        
     
     
        public ServiciosCapturaPolizaConfiguracion(ICapturaPolizaConfiguracionDAO dao):base(dao) {
          _DAO=dao;
        }

        public CapturaPolizaConfiguracion ObtenerCapturaPolizaConfiguracion(int idEmpresa)
        {
            var springContext = Spring.Context.Support.ContextRegistry.GetContext();
            var stmt = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)springContext.GetObject("ServiciosBaseDatos");

            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Example: idEmpresa 5 gives the filter " and emp.id=5". Because of the inner join,
            // only a configuration whose company row exists and has id 5 can come back.
            string where = " and emp.id=" + idEmpresa;

            CapturaPolizaConfiguracion entity = ObtenerCapturaPolizaConfiguracionSQL(where);

            // Id 0 is treated as "no row matched", because the SQL method then returns the freshly
            // constructed entity. In that case the result is a blank configuration already tied to
            // the requested company, which the caller can fill in and save.
            if (entity.Id == 0)
            {
                entity.Empresa = new EmpresaDTO { Id = idEmpresa };
            }
            return entity;
        }

        public CapturaPolizaConfiguracion ObtenerCapturaPolizaConfiguracionPorId(int id)
        {
            var springContext = Spring.Context.Support.ContextRegistry.GetContext();
            var stmt = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)springContext.GetObject("ServiciosBaseDatos");

            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string where = " and cpc.id=" + id;

            CapturaPolizaConfiguracion entity = ObtenerCapturaPolizaConfiguracionSQL(where);
            return entity;
        }

        public CapturaPolizaConfiguracion ObtenerCapturaPolizaConfiguracionSQL(string where)
        {
            var springContext = Spring.Context.Support.ContextRegistry.GetContext();
            var stmt = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)springContext.GetObject("ServiciosBaseDatos");

            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            CapturaPolizaConfiguracion cap = new CapturaPolizaConfiguracion();

            // Runs the combined text under the transaction just fetched. When several rows match,
            // only the first is mapped and the rest are ignored.
            System.Data.DataTable dt = stmt.ObtenerDataTable(tx, _select + where);
            if (dt.Rows.Count > 0)
                cap = Fill( dt.Rows[0]);

            return cap;
        }


        /// <summary>
        /// Converts one row of _select by ordinal, so any change to the select list needs a
        /// matching change here. NoPolizaDescuadrada is true only for the value 1. A NULL, which
        /// isnull turns into 0, or any other number gives false.
        /// </summary>
        CapturaPolizaConfiguracion Fill(System.Data.DataRow dr)
        {
            return new CapturaPolizaConfiguracion
            {
                Id = Convert.ToInt32( dr[0]),
                Empresa = new EmpresaDTO
                {
                    Id = Convert.ToInt32( dr[1]),
                    Clave = Convert.ToInt32(dr[2]),
                    Nombre =  dr[3].ToString()
                },
                NoPolizaDescuadrada = Convert.ToInt32(dr[4]) == 1 ? true : false ,
            };
        }

        public CapturaPolizaConfiguracion Save(CapturaPolizaConfiguracion entity)
        {
            return SaveSL(entity);
        }

        public CapturaPolizaConfiguracion SaveSL(CapturaPolizaConfiguracion entity)
        {
	        // validar si la empresa tiene acceso
	        var springContext = Spring.Context.Support.ContextRegistry.GetContext();
	        var _empresaSS = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");
	        bool accesoValidado = _empresaSS.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
	        if (!accesoValidado)
	        {
		        throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
	        }

          return _DAO.Save(entity);
        }

        public CapturaPolizaConfiguracion FindById(int id)
        {
            return FindByIdSL(id);
        }

        public CapturaPolizaConfiguracion FindByIdSL(int id)
        {
          return _DAO.FindById(id);
        }

        public IList<CapturaPolizaConfiguracion> FindAll()
        {
            return FindAllSL();
        }

        public IList<CapturaPolizaConfiguracion> FindAllSL()
        {
          return _DAO.FindAll();
        }

        public CapturaPolizaConfiguracion Update(CapturaPolizaConfiguracion entity)
        {
          return UpdateSL(entity);
        }
        public CapturaPolizaConfiguracion UpdateSL(CapturaPolizaConfiguracion entity)
        {
	        // validar si la empresa tiene acceso
	        var springContext = Spring.Context.Support.ContextRegistry.GetContext();
	        var _empresaSS = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");
	        bool accesoValidado = _empresaSS.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
	        if (!accesoValidado)
	        {
		        throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
	        }

          return _DAO.Update(entity);
        }

        public void Delete(CapturaPolizaConfiguracion entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(CapturaPolizaConfiguracion entity)
        {
          _DAO.MakeTransient(entity);
        }
    }
}
