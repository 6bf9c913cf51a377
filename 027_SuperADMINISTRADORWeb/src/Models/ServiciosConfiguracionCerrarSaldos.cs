/*
 * Service for ConfiguracionCerrarSaldos records that adds nothing over its DAO. Save, lookup,
 * list, update and delete each make one DAO call and return its result unchanged, and the class
 * keeps no state beyond the DAO reference.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context.Support;
  using SuperADMINISTRADOR.Core.BusinessInterfaces;
  using SuperADMINISTRADOR.Core.DataInterfaces;
  using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
  public class ServiciosConfiguracionCerrarSaldos : ServiciosBarraBotones<ConfiguracionCerrarSaldos, int>, IServiciosConfiguracionCerrarSaldos
  {
		private readonly IConfiguracionCerrarSaldosDAO _DAO;
    public ServiciosConfiguracionCerrarSaldos(IConfiguracionCerrarSaldosDAO dao)
        : base(dao)
    {
			_DAO = dao;
    }

    public ConfiguracionCerrarSaldos Save(ConfiguracionCerrarSaldos entity)
    {
  return _DAO.Save(entity);
    }

    public ConfiguracionCerrarSaldos FindById(int id)
    {
    return _DAO.FindById(id);
    }


    public IList<ConfiguracionCerrarSaldos> FindAll()
    {
       return _DAO.FindAll();
    }
	
    public ConfiguracionCerrarSaldos Update(ConfiguracionCerrarSaldos entity)
    {
  return _DAO.Update(entity);
        }

    /// <summary>
    /// Removal goes through the DAO's MakeTransient with no check on the entity first, so a null or
    /// unsaved entity reaches the DAO as is.
    /// </summary>
    public void Delete(ConfiguracionCerrarSaldos entity)
    {
        _DAO.MakeTransient(entity);
    }
		 

	
  }
}
