/*
 * Gives CumplimientoPromesa an int-keyed NHibernate DAO. All behaviour is inherited, and the sf
 * string is handed to the base constructor.
 */
using NHibernate;
using NHibernate.Criterion;

using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class CumplimientoPromesaDAO : GenericNHibernateDAO<CumplimientoPromesa, int>, ICumplimientoPromesaDAO
    {
        public CumplimientoPromesaDAO(string sf) : base(sf)
        {

        }
    }
}
