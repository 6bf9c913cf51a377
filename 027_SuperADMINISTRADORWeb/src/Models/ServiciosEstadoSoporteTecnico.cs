/*
 * Pass-through service for EstadoSoporteTecnico records. Save, FindById, FindAll, Update and
 * Delete each make one call on the injected IEstadoSoporteTecnicoDAO with no validation or access
 * check, and deletion goes through the DAO's MakeTransient.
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
	public class ServiciosEstadoSoporteTecnico : ServiciosBarraBotones<SuperADMINISTRADOR.Core.EstadoSoporteTecnico, Int32>, IServiciosEstadoSoporteTecnico
	{
	    private readonly IEstadoSoporteTecnicoDAO _DAO;
    		
		/// <summary>
		/// The same DAO is given to the ServiciosBarraBotones base and kept in _DAO, so both layers
		/// work on one instance.
		/// </summary>
		public ServiciosEstadoSoporteTecnico(IEstadoSoporteTecnicoDAO dao) : base(dao)
		{
	    	_DAO = dao;
		}

	#region metodos SL

        public SuperADMINISTRADOR.Core.EstadoSoporteTecnico Save(SuperADMINISTRADOR.Core.EstadoSoporteTecnico entity)
		{
        	return _DAO.Save(entity);
		}

	    public SuperADMINISTRADOR.Core.EstadoSoporteTecnico FindById(System.Int32 id)
     	{
     	    return _DAO.FindById(id);
     	}

     	public IList<SuperADMINISTRADOR.Core.EstadoSoporteTecnico> FindAll()
     	{
     	    return _DAO.FindAll();
     	}

		public SuperADMINISTRADOR.Core.EstadoSoporteTecnico Update(SuperADMINISTRADOR.Core.EstadoSoporteTecnico entity)
		{
        	return _DAO.Update(entity);
		}

   	    public void Delete(SuperADMINISTRADOR.Core.EstadoSoporteTecnico entity)
		{
        	_DAO.MakeTransient(entity);
		}

	#endregion

	}
}
