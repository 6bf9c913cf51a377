/*
 * Looks up projects by key and deletes project rows, or their phases and users, through HQL on the
 * session from _sf.GetCurrentSession(). Each failed delete becomes a VelleLioException with a
 * fixed message.
 */
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate.Criterion;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Data
{
    public class ProyectoDAO : GenericNHibernateDAO<Proyecto, int>, IProyectoDAO
    {
        public ProyectoDAO(string sf)
            : base(sf)
        {
        }
        #region METHODS
        public Proyecto BuscarProyectoXClave(string clave, int idEmpresa, int idSucursal)
        {
            var Proyect = new Proyecto();
            // The key is bound as the named parameter :clave, with null replaced by an empty
            // string, while the company and branch ids are formatted into the text.
            string query = @"select p from Proyecto as p where p.Clave = :clave and p.Empresa.Id = " + idEmpresa.ToString() + " and p.Sucursal.Id = " + idSucursal.ToString();
            var Proy = _sf.GetCurrentSession().CreateQuery(query).SetString("clave", clave ?? string.Empty).List();
            // When nothing matches, the freshly constructed Proyecto is returned instead of null.
            // When several rows match, the first is used.
            if (Proy.Count > 0)
            {
                Proyect = (Proyecto)Proy[0];
            }
            return Proyect;
        }
        public void EliminarDetalles(Proyecto entity)
        {
            try
            {
                // Deletes the project's phases whose Ids are not in entity.Fases, so Fases and
                // Usuarios must not be null. Each collection becomes a comma list; Ids 2 and 5
                // give "not in(2,5)".
                _sf.GetCurrentSession().CreateQuery(string.Format(@"delete FaseProyecto f where f.Proyecto.Id = {0} and f.Id not in({1})", entity.Id,
                   string.Join(",", entity.Fases.Select(P => P.Id).ToArray()))).ExecuteUpdate();
            }
            catch
            {
                throw new VelleLioException("Error al Eliminar Fase, ya tiene una relación");
            }
            // The user delete runs only after the phase delete succeeds, so a phase failure throws
            // before any users are touched.
            try
            {
                _sf.GetCurrentSession().CreateQuery(string.Format(@"delete ProyectoUsuario u where u.Proyecto.Id = {0} and u.Id not in({1})", entity.Id,
                    string.Join(",", entity.Usuarios.Select(P => P.Id).ToArray()))).ExecuteUpdate();
            }
            catch
            {
                throw new VelleLioException("Error al Eliminar Usuario, ya tiene una relación");
            }
        }
        public void Eliminar(Proyecto entity)
        {
            var proyecto = new Proyecto();
            // This is a single HQL bulk delete by Id. Any failure becomes a VelleLioException
            // whose message refers to a relation with another module.
            string query = string.Format
                   (@" delete Proyecto entity where entity.Id = {0}; ",
                   entity.Id);
            try
            {
                _sf.GetCurrentSession().CreateQuery(query).ExecuteUpdate();
            }
            catch
            {
                throw new VelleLioException("No se puede eliminar el Proyecto ya que tiene relación con otro módulo.");
            }
        }
        #endregion
    }
}
