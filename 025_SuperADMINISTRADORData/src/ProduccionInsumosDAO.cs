/*
 * Lists the ids of all stored ProduccionInsumos records with an HQL projection run on the current
 * session of _sf.
 */
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace SuperADMINISTRADOR.Data
{
    public class ProduccionInsumosDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<ProduccionInsumos, int>, IProduccionInsumosDAO
    {
        public ProduccionInsumosDAO(string sf) : base(sf) { }

        public List<int> ObtenerListaIdsInsumosRegistrados()
        {
            IList listaIds = null;
            var QueryDet = "select id  from ProduccionInsumos";
            listaIds = this._sf.GetCurrentSession().CreateQuery(QueryDet).List();

            // An empty result returns null rather than an empty list, so callers must check for
            // null; otherwise each id is cast to int.
            if (listaIds.Count > 0)
            {
                return listaIds.Cast<int>().ToList();
            }
            else
            {
                return null;
            }
            
        }
    }

}
