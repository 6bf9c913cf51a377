/*
 * Generic NHibernate data access for ContrasenaTipo with int keys; nothing is added beyond the
 * forwarding constructor.
 */
using System.Linq.Expressions;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data {
    public class ContrasenaTipoDAO : GenericNHibernateDAO<ContrasenaTipo, int>, IContrasenaTipoDAO {
        public ContrasenaTipoDAO(string sf) : base(sf) { }
    }
}
