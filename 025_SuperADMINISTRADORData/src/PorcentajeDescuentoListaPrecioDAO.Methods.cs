/*
 * Data access for PorcentajeDescuentoListaPrecio entities with int keys, inheriting every
 * operation from the generic NHibernate base; the constructor only forwards sf.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
namespace SuperADMINISTRADOR.Data
{
    public class PorcentajeDescuentoListaPrecioDAO : GenericNHibernateDAO<PorcentajeDescuentoListaPrecio, int>, IPorcentajeDescuentoListaPrecioDAO
    {
        public PorcentajeDescuentoListaPrecioDAO(string sf) : base(sf)
        {
        }
    }
}
