/*
 * Wraps the NivelPuntos DAO with save, update, lookup and delete operations. SaveSL and UpdateSL
 * stamp the entity's InformacionGenerica with today's date (Alta on save, Cambio on update) and
 * with the user key-name that ServiciosUsuario, taken from the Spring context, returns for the
 * session user id. Save and Update write the entity unchanged. ObtenerPuntosPorNivel reads a
 * single level's Puntos through a query.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosNivelPuntos : ServiciosBarraBotones<NivelPuntos, int>, IServiciosNivelPuntos
    {
        private readonly INivelPuntosDAO _DAO;
        /// <summary>
        /// Created once for each service instance. The SL methods read idUsuario from it.
        /// </summary>
        private SessionManager sm = new SessionManager();

        public ServiciosNivelPuntos (INivelPuntosDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public NivelPuntos Save(NivelPuntos entity)
        {
            return _DAO.Save(entity);
        }

        public NivelPuntos SaveSL(NivelPuntos entity)
        {

            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var ServiciosUsuario = (IServiciosUsuario)context.GetObject("ServiciosUsuario");

            // Creating the holder here lets a new entity without InformacionGenerica still receive
            // its audit stamp.
            if (entity.InformacionGenerica == null)
            {

                entity.InformacionGenerica = new InformacionGenerica();
            }
            entity.InformacionGenerica.Alta = System.DateTime.Today;           
            // idUsuario goes through ToString and int.Parse, so a value that does not parse as an
            // integer throws FormatException before the save.
            entity.InformacionGenerica.CodigoPersona = ServiciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            return _DAO.Save(entity);
        }

        public NivelPuntos FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<NivelPuntos> FindAll()
        {
            return _DAO.FindAll();
        }

        public NivelPuntos UpdateSL(NivelPuntos entity)
        {
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var ServiciosUsuario = (IServiciosUsuario)context.GetObject("ServiciosUsuario");
                       
            // Unlike SaveSL, this method does not create InformacionGenerica. A null value here
            // throws NullReferenceException.
            entity.InformacionGenerica.Cambio = System.DateTime.Today;            
            entity.InformacionGenerica.CodigoPersona = ServiciosUsuario.obtenerUsuarioClaveNombrePorId(int.Parse(sm.idUsuario.ToString()));
            return _DAO.Update(entity);
        }

        public NivelPuntos Update(NivelPuntos entity)
        {
            return _DAO.Update(entity);
        }

        public int ObtenerPuntosPorNivel(int id)
        {
            // The id is written into the query text, so id 3 yields "... where Id = 3". The
            // returned object is cast to int, and any other result type throws
            // InvalidCastException.
            return (int)_DAO.FindObjectByQuery("select Puntos from NivelPuntos where Id = " + id +"", new string[0], new object[0]);
        }



        public void Delete(NivelPuntos entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
