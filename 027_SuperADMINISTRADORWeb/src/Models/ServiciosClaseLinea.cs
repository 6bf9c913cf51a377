/*
 * Handles ClaseLinea records for the web layer by forwarding each operation to the injected DAO.
 * Only Save adds a step: it passes the entity's Clave to the inherited ExisteEntidadPorClave
 * before the DAO save. Update, lookups and Delete call the DAO directly, and Delete uses
 * MakeTransient.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosClaseLinea : ServiciosBarraBotones<ClaseLinea, int>, IServiciosClaseLinea, IGenericServices<ClaseLinea, int>
    {
        private IClaseLineaDAO _DAO;

        public ServiciosClaseLinea(IClaseLineaDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public ClaseLinea Save(ClaseLinea entity)
        {
            // The property-name array and the value array are matched position by position.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });

            return _DAO.Save(entity);
        }

        public ClaseLinea FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ClaseLinea> FindAll()
        {
            return _DAO.FindAll();
        }

        public ClaseLinea Update(ClaseLinea entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ClaseLinea entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
