using System.Collections.Generic;

using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Catalog service for maritime transport entries; each method passes straight to the DAO, with
    /// no access check and no key check.
    /// </summary>
    public class ServiciosCartaPorteTransporteMaritimo : ServiciosBarraBotones<CartaPorteTransporteMaritimo, int>, IServiciosCartaPorteTransporteMaritimo
    {
        #region Miembros de IServiciosCartaPorteTransporteMaritimo

        private readonly ICartaPorteTransporteMaritimoDAO _DAO;

        /// <summary>
        /// Constructor de Servicios
        /// </summary>
        /// <param name="dao">Referencia interface DAO CartaPorteTransporteMaritimoDAO</param>
        public ServiciosCartaPorteTransporteMaritimo(ICartaPorteTransporteMaritimoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Guardar
        /// </summary>
        /// <param name="entity">Entidad a guardar</param>
        public CartaPorteTransporteMaritimo Save(CartaPorteTransporteMaritimo entity)
        {
            // Unlike the priority and report services, save performs neither a company access
            // check nor a duplicate Clave check.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Consultar por Id
        /// </summary>
        public CartaPorteTransporteMaritimo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Consulta todas las entidades
        /// </summary>
        public IList<CartaPorteTransporteMaritimo> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualizar
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        public CartaPorteTransporteMaritimo Update(CartaPorteTransporteMaritimo entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Eliminar
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void Delete(CartaPorteTransporteMaritimo entity)
        {
            // Removal goes through MakeTransient, as in the other catalog services.
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
