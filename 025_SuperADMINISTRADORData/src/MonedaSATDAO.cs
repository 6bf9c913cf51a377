/*
 * Data access for MonedaSAT entities keyed by int; it adds nothing to GenericNHibernateDAO and
 * passes sf straight to the base constructor.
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
    public class MonedaSATDAO : GenericNHibernateDAO<MonedaSAT, int>, IMonedaSATDAO
    {
        public MonedaSATDAO(string sf) : base(sf)
        {
        }
    }

}
