/*
 * Data access for MotivoTrasladoComercioExterior entities with int keys; every operation comes
 * from GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    public class MotivoTrasladoComercioExteriorDAO : GenericNHibernateDAO<MotivoTrasladoComercioExterior, int>, IMotivoTrasladoComercioExteriorDAO
    {
        public MotivoTrasladoComercioExteriorDAO(string sf)
            : base(sf)
        {
        }

       
    }
}
