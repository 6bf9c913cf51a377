/*
 * Data access for ServicioVehiculoRealizado keyed by long, all inherited from
 * GenericNHibernateDAO, with only a forwarding constructor declared.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Data
{
    public class ServicioVehiculoRealizadoDAO : GenericNHibernateDAO<ServicioVehiculoRealizado, long>, IServicioVehiculoRealizadoDAO
    {
        public ServicioVehiculoRealizadoDAO(string sf) : base(sf) { }
    }
}
