/*
 * Data access for Disponible entities keyed by int; all behaviour comes from the generic base,
 * with no members added here.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Data
{
    public class DisponibleDAO : GenericNHibernateDAO<Disponible, int>, IDisponibleDAO
    {

        /// <summary>
        /// Hands sf straight to the base constructor; nothing else runs at construction.
        /// </summary>
        public DisponibleDAO(string sf): base(sf)
        {
            
        }


    }
}
