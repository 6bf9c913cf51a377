/*
 * Data access for EstadoReunion entities keyed by int, built entirely on GenericNHibernateDAO,
 * with sf passed unchanged to the base constructor.
 */
using VelleLio.Base;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class EstadoReunionDAO : GenericNHibernateDAO<EstadoReunion, int>, IEstadoReunionDAO
    {
        public EstadoReunionDAO(string sf) : base(sf) { }
    }
}
