/*
 * GrupoPertenece service in which every method is a direct DAO call. Neither Save nor Update runs
 * a key check or an access check.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosGrupoPertenece : ServiciosBarraBotones<GrupoPertenece, int>, IServiciosGrupoPertenece
    {
        private IGrupoPerteneceDAO _DAO;


        public ServiciosGrupoPertenece(IGrupoPerteneceDAO dao) : base(dao)
        { _DAO = dao; }

        /// <summary>
        /// Despite its name, this returns the full GrupoPertenece matched by Nombre through the
        /// DAO, so callers read the id from the returned entity.
        /// </summary>
        public GrupoPertenece ObtenerIdGrupoPertenece(string Nombre)
        {
            return _DAO.ObtenerGrupoPertenecePorNombre(Nombre);
        }

        public GrupoPertenece Save(GrupoPertenece entity)
        {
            return _DAO.Save(entity);
        }

        public GrupoPertenece Update(GrupoPertenece entity)
        {
            return _DAO.Update(entity);
        }

        public GrupoPertenece FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<GrupoPertenece> FindAll()
        {
            return _DAO.FindAll();
        }

        public void Delete(GrupoPertenece entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
