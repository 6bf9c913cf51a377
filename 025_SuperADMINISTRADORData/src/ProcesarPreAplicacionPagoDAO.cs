/*
 * Data-access class for ProcesarPreAplicacionPago entities with int keys. It adds only a
 * constructor that passes its string argument to the generic base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class ProcesarPreAplicacionPagoDAO : GenericNHibernateDAO<ProcesarPreAplicacionPago, int>,  IProcesarPreAplicacionPagoDAO
    {
        public ProcesarPreAplicacionPagoDAO(string sf) : base(sf) { }
    }
}
