/*
 * Thin service over IConfiguracionDiotDAO. Save, FindById, FindAll, Update and Delete pass
 * straight to the DAO with no checks of their own, and ObtenerConfiguracion fetches the
 * configuration tied to a given user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using System.Collections;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models 
{
	public class ServiciosConfiguracionDiot : ServiciosBarraBotones<SuperADMINISTRADOR.Core.ConfiguracionDiot, Int32>, IServiciosConfiguracionDiot
	{
    	private readonly IConfiguracionDiotDAO _DAO;
    		
		public ServiciosConfiguracionDiot(IConfiguracionDiotDAO dao) : base(dao)
		{
	    	_DAO = dao;
		}

	#region metodos SL

        public SuperADMINISTRADOR.Core.ConfiguracionDiot Save(SuperADMINISTRADOR.Core.ConfiguracionDiot entity)
		{
        	return _DAO.Save(entity);
		}

	    public SuperADMINISTRADOR.Core.ConfiguracionDiot FindById(System.Int32 id)
     	{
     	    return _DAO.FindById(id);
     	}

     	public IList<SuperADMINISTRADOR.Core.ConfiguracionDiot> FindAll()
     	{
     	    return _DAO.FindAll();
     	}

		public SuperADMINISTRADOR.Core.ConfiguracionDiot Update(SuperADMINISTRADOR.Core.ConfiguracionDiot entity)
		{
        	return _DAO.Update(entity);
		}

   	    public void Delete(SuperADMINISTRADOR.Core.ConfiguracionDiot entity)
		{
        	_DAO.MakeTransient(entity);
		}


        public SuperADMINISTRADOR.Core.ConfiguracionDiot ObtenerConfiguracion(int idUsuario)
        {
            // The integer id is written into the HQL text and matched against the related
            // Usuario's Id. The DAO result is cast directly, so a null result comes back as null,
            // and an object of another type would raise InvalidCastException.
            return (SuperADMINISTRADOR.Core.ConfiguracionDiot)_DAO.FindObjectByQuery("from ConfiguracionDiot where Usuario.Id = " + idUsuario);

        }

        #endregion

	}
}
