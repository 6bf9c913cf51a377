/*
 * Service for LayoutBancoImportar records identified by an IdCT and a bank movement id.
 * ObtenerLayoutBancoImportar asks the DAO for a record matching both ids. It returns that record,
 * or a new unsaved entity carrying the two ids when none exists. The public Save, FindById,
 * FindAll, Update and Delete members forward to SL counterparts that call the DAO. SaveSL and
 * UpdateSL first validate the session's company through ServiciosEmpresa from the Spring context
 * and throw if access is denied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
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
    public class ServiciosLayoutBancoImportar:ServiciosBarraBotones<LayoutBancoImportar,int>, IServiciosLayoutBancoImportar
    {
	    private readonly ILayoutBancoImportarDAO _DAO;
        SessionManager sm = new SessionManager();

     
     
        public ServiciosLayoutBancoImportar(ILayoutBancoImportarDAO dao):base(dao) {
          _DAO=dao;
        }


        public LayoutBancoImportar ObtenerLayoutBancoImportar(long idCT, long idMovimientoBancario)
        {
            // Default result when nothing matches: a new entity that already holds both requested
            // ids.
            LayoutBancoImportar entity = new LayoutBancoImportar { IdCT = idCT, IdMovimientoBancario = idMovimientoBancario };

            // Example: idCT 10 and idMovimientoBancario 77 produce " from LayoutBancoImportar
            // where IdCt=10 and IdMovimientoBancario=77". The ids are written into the query text
            // as plain numbers.
            var dao = _DAO.FindObjectsByQuery(" from LayoutBancoImportar where IdCt=" + idCT + " and IdMovimientoBancario=" +
                                           idMovimientoBancario,1);

            // The DAO returns an untyped collection. Cast converts each element and throws if one
            // is not a LayoutBancoImportar; only the first element is used.
            var list = new List<LayoutBancoImportar>(dao.Cast<LayoutBancoImportar>());

            if (list.Count > 0)
            {
                entity = list[0];
            }

            return entity;
        }


        public LayoutBancoImportar Save(LayoutBancoImportar entity)
        {
            return SaveSL(entity);
        }

        public LayoutBancoImportar SaveSL(LayoutBancoImportar entity)
        {
	        // validar si la empresa tiene acceso		     
	        var springContext = Spring.Context.Support.ContextRegistry.GetContext();		     
	        var _empresaSS = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");		     
	        // Requires a numeric idEmpresa in the current HTTP session, otherwise the conversion
	        // throws before ValidarAcceso is called; a denied result raises ERROR0001.
	        bool accesoValidado = _empresaSS.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);		     
	        if (!accesoValidado)		     
	        {			     
		        throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");		     
	        }		     
          return _DAO.Save(entity);
        }

        public LayoutBancoImportar FindById(int id)
        {
            return FindByIdSL(id);
        }

        public LayoutBancoImportar FindByIdSL(int id)
        {
          return _DAO.FindById(id);
        }

        public IList<LayoutBancoImportar> FindAll()
        {
            return FindAllSL();
        }

        public IList<LayoutBancoImportar> FindAllSL()
        {
          return _DAO.FindAll();
        }

        public LayoutBancoImportar Update(LayoutBancoImportar entity)
        {
          return UpdateSL(entity);
      }
        public LayoutBancoImportar UpdateSL(LayoutBancoImportar entity)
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

        public void Delete(LayoutBancoImportar entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(LayoutBancoImportar entity)
        {
          _DAO.MakeTransient(entity);
        }
    }
}
