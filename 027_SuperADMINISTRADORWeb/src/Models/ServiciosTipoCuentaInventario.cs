/*
 * Service over ITipoCuentaInventarioDAO whose CRUD methods pass straight to the DAO. Save alone
 * first calls the base class's ExisteEntidadPorClave with the entity's Clave.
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
	public class ServiciosTipoCuentaInventario : ServiciosBarraBotones<SuperADMINISTRADOR.Core.TipoCuentaInventario, Int32>, IServiciosTipoCuentaInventario
	{
	    private readonly ITipoCuentaInventarioDAO _DAO;
    		
		public ServiciosTipoCuentaInventario(ITipoCuentaInventarioDAO dao) : base(dao)
		{
	    	_DAO = dao;
		}

	#region metodos SL

        public SuperADMINISTRADOR.Core.TipoCuentaInventario Save(SuperADMINISTRADOR.Core.TipoCuentaInventario entity)
		{
            string[] propNames = { "Clave" };
            // The key column is given as Clave, and no result is read, so the save proceeds
            // whenever this call returns normally. Update skips this call.
            ExisteEntidadPorClave(propNames, entity.Clave);
        	return _DAO.Save(entity);
		}

	    public SuperADMINISTRADOR.Core.TipoCuentaInventario FindById(System.Int32 id)
     	{
     	    return _DAO.FindById(id);
     	}

     	public IList<SuperADMINISTRADOR.Core.TipoCuentaInventario> FindAll()
     	{
     	    return _DAO.FindAll();
     	}

		public SuperADMINISTRADOR.Core.TipoCuentaInventario Update(SuperADMINISTRADOR.Core.TipoCuentaInventario entity)
		{
        	return _DAO.Update(entity);
		}

   	    public void Delete(SuperADMINISTRADOR.Core.TipoCuentaInventario entity)
		{
        	_DAO.MakeTransient(entity);
		}

	#endregion

	}
}
