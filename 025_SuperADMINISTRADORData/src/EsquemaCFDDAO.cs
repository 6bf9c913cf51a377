/*
 * EsquemaCFD entities with int keys rely entirely on GenericNHibernateDAO for reading and saving.
 */
using System.Linq.Expressions;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class EsquemaCFDDAO : GenericNHibernateDAO<EsquemaCFD, int>, IEsquemaCFDDAO
    {
        #region constructor
        public EsquemaCFDDAO(string sf) : base(sf) { }
        #endregion
    }
}
