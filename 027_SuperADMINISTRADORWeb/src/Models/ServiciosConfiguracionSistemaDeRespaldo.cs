/*
 * Pass-through service for ConfiguracionSistemaDeRespaldo records, wired with one DAO that both
 * this class and its ServiciosBarraBotones base receive. Each public method is a single delegating
 * call, so callers get exactly the DAO's results and exceptions.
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
  public class ServiciosConfiguracionSistemaDeRespaldo : ServiciosBarraBotones<ConfiguracionSistemaDeRespaldo, int>, IServiciosConfiguracionSistemaDeRespaldo
  {
		private readonly IConfiguracionSistemaDeRespaldoDAO _DAO;
    public ServiciosConfiguracionSistemaDeRespaldo(IConfiguracionSistemaDeRespaldoDAO dao)
        : base(dao)
    {
			_DAO = dao;
    }

    public ConfiguracionSistemaDeRespaldo Save(ConfiguracionSistemaDeRespaldo entity)
    {
  return _DAO.Save(entity);
    }

    /// <summary>
    /// Returns whatever the DAO returns for an unknown id, because no null check or exception is
    /// added here.
    /// </summary>
    public ConfiguracionSistemaDeRespaldo FindById(int id)
    {
    return _DAO.FindById(id);
    }


    public IList<ConfiguracionSistemaDeRespaldo> FindAll()
    {
       return _DAO.FindAll();
    }
	
    public ConfiguracionSistemaDeRespaldo Update(ConfiguracionSistemaDeRespaldo entity)
    {
  return _DAO.Update(entity);
        }

    public void Delete(ConfiguracionSistemaDeRespaldo entity)
    {
        _DAO.MakeTransient(entity);
    }
		 

	
  }
}
