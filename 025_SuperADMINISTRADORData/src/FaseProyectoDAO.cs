/*
 * Reads the phases (FaseProyecto) that belong to one project, building on the generic NHibernate
 * DAO base keyed by int.
 */
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class FaseProyectoDAO : GenericNHibernateDAO<FaseProyecto, int>, IFaseProyectoDAO
    {
        public FaseProyectoDAO(string sf)
            : base(sf)
        {
        }

        #region METODOS
        public List<FaseProyecto> ObtenerFasesPorProyecto(int idProyecto)
        {
            var faseproyecto = new List<FaseProyecto>();
            var fp = new FaseProyecto();
            // The HQL filters on the Id of the Proyecto association, and the int is formatted into
            // the text, so idProyecto 7 gives "fp.Proyecto.Id = 7".
            string query = @"from FaseProyecto as fp where fp.Proyecto.Id = " + idProyecto.ToString();
            // Each returned object is cast to FaseProyecto, so the query must select whole
            // entities rather than a projection.
            faseproyecto = FindObjectsByQuery(query).Cast<FaseProyecto>().ToList();
            return faseproyecto;
        }
        #endregion
    }
}
