/*
 * Serves NivelUsuario records through an INivelUsuarioDAO that is shared with the
 * ServiciosBarraBotones base. Save is the only operation that checks anything before it reaches
 * the DAO.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosNivelUsuario : ServiciosBarraBotones<NivelUsuario, int>, IServiciosNivelUsuario
    {
        private INivelUsuarioDAO _DAO;
        public ServiciosNivelUsuario(INivelUsuarioDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        public NivelUsuario Save(NivelUsuario entity)
        {
            // Clave is checked against existing entities first. An exception from that check goes
            // to the caller and the entity is not saved.
            string[] fieldName = { "Clave" };
            ExisteEntidadPorClave(fieldName, entity.Clave);
            return _DAO.Save(entity);
        }

        public NivelUsuario FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<NivelUsuario> FindAll()
        {
            return _DAO.FindAll();
        }

        public NivelUsuario Update(NivelUsuario entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(NivelUsuario entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
