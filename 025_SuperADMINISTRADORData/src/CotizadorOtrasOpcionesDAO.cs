/*
 * DAO for CotizadorOtrasOpciones keyed by int; it adds nothing beyond a constructor forwarding its
 * string to GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class CotizadorOtrasOpcionesDAO : GenericNHibernateDAO<CotizadorOtrasOpciones, int>, ICotizadorOtrasOpcionesDAO
    {
        public CotizadorOtrasOpcionesDAO(string sf) : base(sf) { }
    }
}
