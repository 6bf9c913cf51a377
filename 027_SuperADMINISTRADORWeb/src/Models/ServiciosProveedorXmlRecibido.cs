/*
 * Thin service over the ProveedorXmlRecibido DAO: each method forwards its argument to the DAO and
 * returns the DAO's result. No method here does a session lookup or an access check.
 */
using System.Collections.Generic;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Data;
using SuperADMINISTRADOR.Web.Controllers;

namespace SuperADMINISTRADOR.Web.Models
{
  public class ServiciosProveedorXmlRecibido : ServiciosBarraBotones<ProveedorXmlRecibido, int>, IServiciosProveedorXmlRecibido
  {
    private readonly IProveedorXmlRecibidoDAO _DAO;
    public ServiciosProveedorXmlRecibido( IProveedorXmlRecibidoDAO dao)
      : base(dao)
    {
      _DAO = dao;
    }


    #region NHibernate Functions

    public ProveedorXmlRecibido Save(ProveedorXmlRecibido entity)
    {
      return _DAO.Save(entity);
    }


    public ProveedorXmlRecibido FindById(int id)
    {
      return _DAO.FindById(id);
    }

    public IList<ProveedorXmlRecibido> FindAll()
    {
      return _DAO.FindAll();
    }


    public ProveedorXmlRecibido Update(ProveedorXmlRecibido entity)
    {
      return _DAO.Update(entity);
    }


    /// <summary>
    /// Delete maps to the DAO's MakeTransient, the same call the other services in this folder use
    /// for removal.
    /// </summary>
    public void Delete(ProveedorXmlRecibido entity)
    {
      _DAO.MakeTransient(entity);
    }
    #endregion


  }
}
