/*
 * Data access for GenerarPolizaCatalogo entities with int keys; all behaviour comes from the
 * generic NHibernate base, and the constructor only forwards sf.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class GenerarPolizaCatalogoDAO : GenericNHibernateDAO<GenerarPolizaCatalogo, int>, IGenerarPolizaCatalogoDAO
    {
        public GenerarPolizaCatalogoDAO(string sf) : base(sf)
        {
        }
    }
}
