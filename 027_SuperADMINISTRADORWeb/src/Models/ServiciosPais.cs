/*
 * Exposes create, read, update and delete for Pais by forwarding each call to the injected DAO.
 * Only Save adds a step: it runs the base class's Clave check before the insert.
 */
using System.Collections.Generic;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using IPaisDAO = SuperADMINISTRADOR.Core.DataInterfaces.IPaisDAO;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPais : ServiciosBarraBotones<Pais, int>, IServiciosPais
    {

        private IPaisDAO _DAO;

        public ServiciosPais(IPaisDAO dao)
            : base(dao)
        {
            // Kept alongside the base class's copy so that these methods call through the typed
            // Pais DAO interface.
            _DAO = dao;
        }

        #region Miembros de IGenericServices<Pais,int>

        public Pais Save(Pais entity)
        {
            string[] campos = { "Clave" };
            // The return value is discarded, so the insert goes ahead unless this check throws.
            ExisteEntidadPorClave(campos, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }


        public Pais FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Pais> FindAll()
        {
            return _DAO.FindAll();
        }

        public Pais Update(Pais entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(Pais entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }

}
