/*
 * Service for ArticuloCliente records keyed by long. Every method hands its work to the injected
 * IArticuloClienteDAO, which the ServiciosBarraBotones base also receives. Save and SaveSL choose
 * between insert and update from the Id. The lookups in the region pass client and article keys to
 * the DAO unchanged.
 */
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using SuperADMINISTRADOR.Web.Models;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosArticuloCliente : ServiciosBarraBotones<ArticuloCliente, long>, IServiciosArticuloCliente
    {
        /// <summary>
        /// Same DAO instance given to the base constructor, kept with its own type so the
        /// article-specific queries can be called.
        /// </summary>
        private SuperADMINISTRADOR.Core.DataInterfaces.IArticuloClienteDAO _DAO;

        public ServiciosArticuloCliente(SuperADMINISTRADOR.Core.DataInterfaces.IArticuloClienteDAO dao) : base(dao)
        {
            _DAO = dao;
        }
        /// <summary>
        /// An Id of 0 marks a new entity and goes to the DAO's Save, and any other Id goes to
        /// Update. The argument itself is returned, not the DAO's result.
        /// </summary>
        public ArticuloCliente Save(ArticuloCliente entity)
        {
            if (entity.Id != 0)
            {

                _DAO.Update(entity);

            }
            else
            {
                _DAO.Save(entity);
            }
            return entity;
        }

        /// <summary>
        /// Same branching as Save, so both entry points behave alike.
        /// </summary>
        public ArticuloCliente SaveSL(ArticuloCliente entity)
        {
            if (entity.Id != 0)
            {

                _DAO.Update(entity);

            }
            else
            {
                _DAO.Save(entity);
            }
            return entity;
        }


        public ArticuloCliente FindById(long id)
        {
            return _DAO.FindById(id);
        }

        public IList<ArticuloCliente> FindAll()
        {
            return _DAO.FindAll();
        }


        /// <summary>
        /// Unlike Save, returns whatever the DAO's Update gives back.
        /// </summary>
        public ArticuloCliente Update(ArticuloCliente entity)
        {
            return _DAO.Update(entity);

        }

        public ArticuloCliente UpdateSL(ArticuloCliente entity)
        {
            return _DAO.Update(entity);

        }

        /// <summary>
        /// Removal is done through the DAO's MakeTransient.
        /// </summary>
        public void Delete(ArticuloCliente entity)
        {
            _DAO.MakeTransient(entity);
        }

        #region IServiciosArticuloCliente Members

        public ArticuloServicio ObtenerArticulo(int idCliente, string claveArticuloCliente)
        {
            return _DAO.ObtenerArticulo(idCliente, claveArticuloCliente);
        }


        public IList<ArticuloCliente> ObtenerArticuloCliente(int idCliente, int idArticulo)
        {
            return _DAO.ObtenerArticuloCliente(idCliente, idArticulo);
        }


        public string ObtenerClaveArticuloCliente(int idCliente, string claveArticulo)
        {
            return _DAO.ObtenerClaveArticuloCliente(idCliente, claveArticulo);
        }


        public bool ObteneridCliente(int idCliente, int idArticulo)
        {
            return _DAO.ObteneridCliente(idCliente, idArticulo);
        }
        #endregion
    }
}
