/*
 * Handles ComprobanteTipoCompra records for the web layer on top of the injected DAO. Save passes
 * the entity's Clave to the inherited ExisteEntidadPorClave before calling the DAO. Update, both
 * lookups and Delete forward directly, and Delete removes the entity through MakeTransient.
 */
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosComprobanteTipoCompra : ServiciosBarraBotones<ComprobanteTipoCompra, int>, IServiciosComprobanteTipoCompra, IGenericServices<ComprobanteTipoCompra, int>
    {
        private IComprobanteTipoCompraDAO _DAO;

        public ServiciosComprobanteTipoCompra(IComprobanteTipoCompraDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public ComprobanteTipoCompra Save(ComprobanteTipoCompra entity) 
        {
            // The Clave value is paired with the property name "Clave" by array position and
            // checked before the DAO save runs.
            ExisteEntidadPorClave (new string[]{"Clave"}, new object [] {entity.Clave});

            return _DAO.Save(entity);
        }
        
        public ComprobanteTipoCompra Update(ComprobanteTipoCompra entity)
        {
            return _DAO.Update(entity);
        }

        public ComprobanteTipoCompra FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ComprobanteTipoCompra> FindAll()
        {
            return _DAO.FindAll();
        }

        public void Delete(ComprobanteTipoCompra entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
