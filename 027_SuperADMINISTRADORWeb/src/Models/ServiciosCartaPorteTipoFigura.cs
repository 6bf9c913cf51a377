/*
 * Thin service layer for CartaPorteTipoFigura records. Every method forwards straight to the
 * injected DAO, with no validation, access check or other logic of its own, so any rules that
 * apply come from the DAO or the base class.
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
  public class ServiciosCartaPorteTipoFigura : ServiciosBarraBotones<CartaPorteTipoFigura, int>, IServiciosCartaPorteTipoFigura
  {
		/// <summary>
		/// Same DAO instance that is handed to the base constructor, kept here with its own type so
		/// the CRUD methods can call it directly.
		/// </summary>
		private readonly ICartaPorteTipoFiguraDAO _DAO;
    public ServiciosCartaPorteTipoFigura(ICartaPorteTipoFiguraDAO dao)
        : base(dao)
    {
			_DAO = dao;
    }

    public CartaPorteTipoFigura Save(CartaPorteTipoFigura entity)
    {
  return _DAO.Save(entity);
    }

    public CartaPorteTipoFigura FindById(int id)
    {
    return _DAO.FindById(id);
    }


    public IList<CartaPorteTipoFigura> FindAll()
    {
       return _DAO.FindAll();
    }
	
    public CartaPorteTipoFigura Update(CartaPorteTipoFigura entity)
    {
  return _DAO.Update(entity);
        }

    public void Delete(CartaPorteTipoFigura entity)
    {
        _DAO.MakeTransient(entity);
    }
		 

	
  }
}
