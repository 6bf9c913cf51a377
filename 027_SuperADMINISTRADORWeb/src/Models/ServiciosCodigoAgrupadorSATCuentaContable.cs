/*
 * Service over ICodigoAgrupadorSATCuentaContableDAO in which each public CRUD method forwards to
 * an SL counterpart that does the work. SaveSL and UpdateSL first resolve ServiciosEmpresa from
 * the Spring context and check access for the company id held in the web session. If access is
 * refused they throw VelleLioException before any write. SaveSL then passes the Clave to
 * ExisteEntidadPorClave. Reads and DeleteSL go straight to the DAO.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using System.Collections;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models 
{
	public class ServiciosCodigoAgrupadorSATCuentaContable : ServiciosBarraBotones<SuperADMINISTRADOR.Core.CodigoAgrupadorSATCuentaContable, Int32>, IServiciosCodigoAgrupadorSATCuentaContable
	{
	    private readonly ICodigoAgrupadorSATCuentaContableDAO _DAO;
    		
		public ServiciosCodigoAgrupadorSATCuentaContable(ICodigoAgrupadorSATCuentaContableDAO dao) : base(dao)
		{
	    	_DAO = dao;
		}

	#region metodos SL

		public SuperADMINISTRADOR.Core.CodigoAgrupadorSATCuentaContable Save(SuperADMINISTRADOR.Core.CodigoAgrupadorSATCuentaContable entity)

		{
            return SaveSL(entity);
		}

		public SuperADMINISTRADOR.Core.CodigoAgrupadorSATCuentaContable SaveSL(SuperADMINISTRADOR.Core.CodigoAgrupadorSATCuentaContable entity)
		{
            // The service is looked up by name at call time rather than injected, so an object
            // named ServiciosEmpresa must be registered in the current Spring context.
            IApplicationContext miContext = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)miContext.GetObject("ServiciosEmpresa");
            // The session entry idEmpresa must exist and hold integer text. A missing key makes
            // ToString throw NullReferenceException, and non-numeric text makes Convert.ToInt32
            // throw FormatException. HttpContext.Current also ties this to a live HTTP request.
            bool acceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            string[] propNames = {"Clave"};
            // This runs only after access is granted. Nothing here reads a result, so the save
            // goes ahead whenever this call returns normally.
            ExisteEntidadPorClave(propNames, entity.Clave);

            return _DAO.Save(entity);
		}

        public SuperADMINISTRADOR.Core.CodigoAgrupadorSATCuentaContable FindById(System.Int32 id)
        {
            return FindByIdSL(id);
        }

	    public SuperADMINISTRADOR.Core.CodigoAgrupadorSATCuentaContable FindByIdSL(System.Int32 id)
     	{
     	    return _DAO.FindById(id);
     	}


        public IList<SuperADMINISTRADOR.Core.CodigoAgrupadorSATCuentaContable> FindAll()
        {
            return FindAllSL();

            
        }

     	public IList<SuperADMINISTRADOR.Core.CodigoAgrupadorSATCuentaContable> FindAllSL()
     	{
     	    return _DAO.FindAll();
     	}

        public SuperADMINISTRADOR.Core.CodigoAgrupadorSATCuentaContable Update(SuperADMINISTRADOR.Core.CodigoAgrupadorSATCuentaContable entity)
        {    
            return UpdateSL(entity);
        }

		public SuperADMINISTRADOR.Core.CodigoAgrupadorSATCuentaContable UpdateSL(SuperADMINISTRADOR.Core.CodigoAgrupadorSATCuentaContable entity)
        {
            IApplicationContext miContext = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)miContext.GetObject("ServiciosEmpresa");
            // Same access check as SaveSL, but no Clave check follows before the update.
            bool acceso = servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);    
		}

        public void Delete(SuperADMINISTRADOR.Core.CodigoAgrupadorSATCuentaContable entity)
        {
            DeleteSL(entity);
        }

   	    public void DeleteSL(SuperADMINISTRADOR.Core.CodigoAgrupadorSATCuentaContable entity)
		{
        	_DAO.MakeTransient(entity);
		}

	#endregion

	}
}
