/*
 * Data-access class for DispersiondePagosPorDestino entities keyed by int. It adds only a
 * constructor that hands its string argument to the generic base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class DispersiondePagosPorDestinoDAO : GenericNHibernateDAO<DispersiondePagosPorDestino, int>,  IDispersiondePagosPorDestinoDAO
    {
        public DispersiondePagosPorDestinoDAO(string sf) : base(sf) { }
    }
}
