/*
 * Data access for RelacionArticulo entities keyed by int; it adds no members of its own and only
 * forwards sf to the GenericNHibernateDAO base constructor.
 */
using System.Web;
using VelleLio.Base;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class RelacionArticuloDAO : GenericNHibernateDAO<RelacionArticulo, int>, IRelacionArticuloDAO
    {
        public RelacionArticuloDAO(string sf) : base(sf)
        {
        }
    }

}
