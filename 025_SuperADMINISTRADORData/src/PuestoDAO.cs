/*
 * Gives Puesto entities, keyed by int, the generic NHibernate data-access operations of the base
 * class.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Data
{
    public class PuestoDAO : GenericNHibernateDAO<Puesto, int>, IPuestoDAO
    {

        /// <summary>
        /// Only forwards sf to the base constructor.
        /// </summary>
        public PuestoDAO(string sf): base(sf)
        {
            
        }


    }
}
