/*
 * Service over ICuentaRubroTotalDAO whose CRUD methods pass straight to the DAO. Only Save adds a
 * step: it hands the entity's Clave to the base class's ExisteEntidadPorClave before writing.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using System.Collections;

namespace SuperADMINISTRADOR.Web.Models 
{
	public class ServiciosCuentaRubroTotal : ServiciosBarraBotones<SuperADMINISTRADOR.Core.CuentaRubroTotal, Int32>, IServiciosCuentaRubroTotal
	{
	private ICuentaRubroTotalDAO _DAO;
    		
		public ServiciosCuentaRubroTotal(ICuentaRubroTotalDAO dao) : base(dao)
		{
	    	_DAO = dao;
		}

	#region metodos SL

        public SuperADMINISTRADOR.Core.CuentaRubroTotal Save(SuperADMINISTRADOR.Core.CuentaRubroTotal entity)
		{
            string[] propNames = { "Clave" };
            // The property list names Clave as the key column. Nothing reads a result, so the save
            // proceeds whenever this call returns normally. Update does not repeat this call.
            ExisteEntidadPorClave(propNames, entity.Clave);
        	return _DAO.Save(entity);
		}

	    public SuperADMINISTRADOR.Core.CuentaRubroTotal FindById(System.Int32 id)
     	{
     	    return _DAO.FindById(id);
     	}

     	public IList<SuperADMINISTRADOR.Core.CuentaRubroTotal> FindAll()
     	{
     	    return _DAO.FindAll();
     	}

		public SuperADMINISTRADOR.Core.CuentaRubroTotal Update(SuperADMINISTRADOR.Core.CuentaRubroTotal entity)
		{
        	return _DAO.Update(entity);
		}

   	    public void Delete(SuperADMINISTRADOR.Core.CuentaRubroTotal entity)
		{
        	_DAO.MakeTransient(entity);
		}

	#endregion

	}
}
