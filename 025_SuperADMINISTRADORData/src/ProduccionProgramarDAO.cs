/*
 * Supplies the int-keyed NHibernate DAO for ProduccionProgramar. Every operation is inherited, and
 * the constructor only hands sf to the base.
 */
using NHibernate;
using NHibernate.Criterion;

using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ProduccionProgramarDAO: GenericNHibernateDAO<ProduccionProgramar, int>, IProduccionProgramarDAO
    {
        public ProduccionProgramarDAO(string sf) : base(sf)
        {

        }
    }
}
