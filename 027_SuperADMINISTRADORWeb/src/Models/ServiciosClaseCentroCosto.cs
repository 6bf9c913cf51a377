/*
 * Service operations for ClaseCentroCosto entities, each forwarded to the injected
 * IClaseCentroCostoDAO, which is also passed to the ServiciosBarraBotones base. Save first runs
 * the inherited ExisteEntidadPorClave lookup on Clave. The other operations call the DAO directly,
 * with no extra checks.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System.Collections.Generic;

    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using VelleLio.Infraestructure.Core.DataInterfaces;

    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    public class ServiciosClaseCentroCosto : ServiciosBarraBotones<ClaseCentroCosto, int>, IServiciosClaseCentroCosto
    {

        private readonly IClaseCentroCostoDAO _DAO;

        public ServiciosClaseCentroCosto(IClaseCentroCostoDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public ClaseCentroCosto Save(ClaseCentroCosto entity)
        {
            // The result is discarded, so only what the call itself does can stop the save that
            // follows.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public ClaseCentroCosto FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ClaseCentroCosto> FindAll()
        {
            return _DAO.FindAll();
        }

        public ClaseCentroCosto Update(ClaseCentroCosto entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ClaseCentroCosto entity)
        {
            // Delete is carried out through the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }
    }
}
