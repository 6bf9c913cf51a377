/*
 * Service for TipoListaDePrecio records that forwards each operation to the DAO supplied at
 * construction. Save alone calls the base ExisteEntidadPorClave on Clave before persisting; Update
 * and Delete go directly to the DAO.
 */
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using NHibernate.Criterion;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoListaDePrecio : ServiciosBarraBotones<TipoListaDePrecio, int>, IServiciosTipoListaDePrecio
    {

        /// <summary>
        /// Holds the same DAO instance given to the base class, kept for typed calls.
        /// </summary>
        private ITipoListaDePrecioDAO _DAO;
        public ServiciosTipoListaDePrecio(ITipoListaDePrecioDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public TipoListaDePrecio Save(TipoListaDePrecio entity)
        {
            string[] propiedades = { "Clave" };
            ExisteEntidadPorClave(propiedades, entity.Clave);
            return _DAO.Save(entity);
        }

        public TipoListaDePrecio FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoListaDePrecio> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Does not call ExisteEntidadPorClave, unlike Save.
        /// </summary>
        public TipoListaDePrecio Update(TipoListaDePrecio entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoListaDePrecio entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
