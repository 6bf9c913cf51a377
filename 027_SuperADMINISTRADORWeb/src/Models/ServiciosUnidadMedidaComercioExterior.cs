/*
 * Provides create, read, update and delete for UnidadMedidaComercioExterior by forwarding each
 * call directly to the injected IUnidadMedidaComercioExteriorDAO, which is also passed to the
 * ServiciosBarraBotones base. No checks or session state are used, so results and exceptions come
 * straight from the DAO.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosUnidadMedidaComercioExterior :  ServiciosBarraBotones<UnidadMedidaComercioExterior, int>, IServiciosUnidadMedidaComercioExterior
    {
        #region Constructor DAO

        /// <summary>
        /// Same DAO instance the base constructor receives, stored typed so these methods can use
        /// UnidadMedidaComercioExterior signatures.
        /// </summary>
        private readonly IUnidadMedidaComercioExteriorDAO _DAO;

        public ServiciosUnidadMedidaComercioExterior(IUnidadMedidaComercioExteriorDAO dao)
            :base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region Metodos IServiciosUnidadMedidaComercioExterior Members


        public UnidadMedidaComercioExterior Save(UnidadMedidaComercioExterior entity)
        {
          

            return _DAO.Save(entity);
        }


        public UnidadMedidaComercioExterior FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<UnidadMedidaComercioExterior> FindAll()
        {
            return _DAO.FindAll();
        }

        public UnidadMedidaComercioExterior Update(UnidadMedidaComercioExterior entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(UnidadMedidaComercioExterior entity)
        {
            // Removal is delegated to MakeTransient on the DAO, with no return value.
            _DAO.MakeTransient(entity);
        }
        #endregion




    }
}
