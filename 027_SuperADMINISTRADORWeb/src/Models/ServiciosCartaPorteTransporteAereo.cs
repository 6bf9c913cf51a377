/*
 * Thin service for CartaPorteTransporteAereo records. Each method passes its argument straight to
 * the injected DAO and returns the DAO's result, with no access or key checks, and deletion goes
 * through MakeTransient. The same DAO is also given to the ServiciosBarraBotones base.
 */
using System.Collections;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Data.SqlClient;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCartaPorteTransporteAereo:ServiciosBarraBotones<CartaPorteTransporteAereo,int>, IServiciosCartaPorteTransporteAereo
	{
	    /// <summary>
	    /// Set once in the constructor from the same instance that is passed to the base class.
	    /// </summary>
	    private readonly ICartaPorteTransporteAereoDAO _DAO;
     
     
     
        public ServiciosCartaPorteTransporteAereo(ICartaPorteTransporteAereoDAO dao):base(dao) {
          _DAO=dao;
        }

        public CartaPorteTransporteAereo Save(CartaPorteTransporteAereo entity)
        {
          return _DAO.Save(entity);
        }

        public CartaPorteTransporteAereo FindById(int id)
        {
          return _DAO.FindById(id);
        }

        public IList<CartaPorteTransporteAereo> FindAll()
        {
          return _DAO.FindAll();
        }

        public CartaPorteTransporteAereo Update(CartaPorteTransporteAereo entity)
        {
          return _DAO.Update(entity);
        }
        public void Delete(CartaPorteTransporteAereo entity)
        {
          _DAO.MakeTransient(entity);
        }
    }
}
