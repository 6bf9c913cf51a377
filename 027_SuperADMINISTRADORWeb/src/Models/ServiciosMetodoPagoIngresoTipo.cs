/*
 * Pass-through service for MetodoPagoIngresoTipo records. SaveSL and Save are identical, as are
 * UpdateSL and Update; each calls the DAO once, so callers get the same result through either
 * name. FindById, FindAll and Delete likewise forward to IMetodoPagoIngresoTipoDAO without any
 * check.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using System.Collections;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models 
{
	public class ServiciosMetodoPagoIngresoTipo : ServiciosBarraBotones<SuperADMINISTRADOR.Core.MetodoPagoIngresoTipo, Int32>, IServiciosMetodoPagoIngresoTipo
	{
	    private readonly IMetodoPagoIngresoTipoDAO _DAO;
    		
		/// <summary>
		/// The injected DAO goes both to the base class and to _DAO, which every method here uses.
		/// </summary>
		public ServiciosMetodoPagoIngresoTipo(IMetodoPagoIngresoTipoDAO dao) : base(dao)
		{
	    	_DAO = dao;
		}

	#region metodos SL

		public SuperADMINISTRADOR.Core.MetodoPagoIngresoTipo SaveSL(SuperADMINISTRADOR.Core.MetodoPagoIngresoTipo entity)
		{
        	return _DAO.Save(entity);
		}

        public SuperADMINISTRADOR.Core.MetodoPagoIngresoTipo Save(SuperADMINISTRADOR.Core.MetodoPagoIngresoTipo entity)
		{
        	return _DAO.Save(entity);
		}

	    public SuperADMINISTRADOR.Core.MetodoPagoIngresoTipo FindById(System.Int32 id)
     	{
     	    return _DAO.FindById(id);
     	}

     	public IList<SuperADMINISTRADOR.Core.MetodoPagoIngresoTipo> FindAll()
     	{
     	    return _DAO.FindAll();
     	}

		public SuperADMINISTRADOR.Core.MetodoPagoIngresoTipo Update(SuperADMINISTRADOR.Core.MetodoPagoIngresoTipo entity)
		{
        	return _DAO.Update(entity);
		}

        public SuperADMINISTRADOR.Core.MetodoPagoIngresoTipo UpdateSL(SuperADMINISTRADOR.Core.MetodoPagoIngresoTipo entity)
        {
            return _DAO.Update(entity);
        }

   	    public void Delete(SuperADMINISTRADOR.Core.MetodoPagoIngresoTipo entity)
		{
        	_DAO.MakeTransient(entity);
		}

	#endregion

	}
}
