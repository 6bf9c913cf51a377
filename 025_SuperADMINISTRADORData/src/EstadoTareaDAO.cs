/*
 * Gives EstadoTarea records with int keys generic NHibernate data access, with no extra members.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class EstadoTareaDAO : GenericNHibernateDAO<EstadoTarea, int>, IEstadoTareaDAO
    {
        public EstadoTareaDAO(string sf)
            : base(sf) { }
    }
}
