/*
 * Gives LineaComisionEsquemaParcial an int-keyed NHibernate DAO. It defines no queries of its own
 * and only passes sf to GenericNHibernateDAO.
 */
using NHibernate;
using NHibernate.Criterion;

using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class LineaComisionEsquemaParcialDAO: GenericNHibernateDAO<LineaComisionEsquemaParcial, int>, ILineaComisionEsquemaParcialDAO
    {
        public LineaComisionEsquemaParcialDAO(string sf)
            : base(sf)
        {
        }
    }
}
