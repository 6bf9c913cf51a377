/*
 * Supplies the NHibernate DAO for InformacionMedicaCompraCategoria with int keys. It relies
 * entirely on GenericNHibernateDAO and forwards sf to it unchanged.
 */
using NHibernate;
using NHibernate.Criterion;

using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class InformacionMedicaCompraCategoriaDAO : GenericNHibernateDAO<InformacionMedicaCompraCategoria, int>, IInformacionMedicaCompraCategoriaDAO
    {
        public InformacionMedicaCompraCategoriaDAO(string sf) : base(sf)
        {
        }
    }
}
