/*
 * Exposes create, read, update and delete for TipoClaseIva by forwarding each call to the injected
 * DAO. Save first runs the base class's Clave check on the entity's Clave value.
 */
using System.Collections.Generic;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoClaseIva : ServiciosBarraBotones<TipoClaseIva, int>, IServiciosTipoClaseIva
    {

        private ITipoClaseIvaDAO _DAO;

        public ServiciosTipoClaseIva(ITipoClaseIvaDAO dao)
            : base(dao)
        {
            // Stored as the typed interface, and every method below calls through this field
            // instead of the base class's copy.
            _DAO = dao;
        }

        #region Miembros de IGenericServices<TipoClaseIva,int>

        public TipoClaseIva Save(TipoClaseIva entity)
        {
            string[] campos = { "Clave" };
            // Its return value is ignored, so execution reaches the insert unless the check
            // throws.
            ExisteEntidadPorClave(campos, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public TipoClaseIva FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoClaseIva> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoClaseIva Update(TipoClaseIva entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(TipoClaseIva entity)
        {
            // Removal is done through the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }

}
