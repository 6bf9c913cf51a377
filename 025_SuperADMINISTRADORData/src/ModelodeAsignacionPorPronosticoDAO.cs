/*
 * ModelodeAsignacionPorPronostico entities with int keys are persisted and loaded through
 * GenericNHibernateDAO alone; only the forwarding constructor is declared here.
 */
using System.Linq.Expressions;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class ModelodeAsignacionPorPronosticoDAO : GenericNHibernateDAO<ModelodeAsignacionPorPronostico, int>, IModelodeAsignacionPorPronosticoDAO
    {
        #region constructor
        public ModelodeAsignacionPorPronosticoDAO(string sf) : base(sf) { }
        #endregion
    }
}
