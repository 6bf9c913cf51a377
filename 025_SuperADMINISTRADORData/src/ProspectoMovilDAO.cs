/*
 * Adds two methods to the int-keyed ProspectoMovil DAO that run caller-supplied HQL on the current
 * session and return untyped lists.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using System.Collections;

namespace SuperADMINISTRADOR.Data
{
    public class ProspectoMovilDAO : GenericNHibernateDAO<ProspectoMovil, int>, IProspectoMovilDAO
    {
        public ProspectoMovilDAO(string sf)
            : base(sf)
        {

        }

        /// <summary>
        /// start is a zero-based offset and limit a row cap: 20 and 10 return results 21 to 30.
        /// </summary>
        public IList ObtenerProspectosMoviles(string hql, int start, int limit)
        {
            return _sf.GetCurrentSession().CreateQuery(hql).SetFirstResult(start)
            .SetMaxResults(limit).List();
        }



        public IList ObtenerUsuariosAcreditarPuntos(string hql)
        {
            return _sf.GetCurrentSession().CreateQuery(hql).List();
        }
    }
}
