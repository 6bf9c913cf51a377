/*
 * Gives InformacionRenta entities generic data access through GenericNHibernateDAO, keyed by Int64
 * rather than int, with no members of its own.
 */
using System;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class InformacionRentaDAO : GenericNHibernateDAO<InformacionRenta, Int64>, IInformacionRentaDAO
    {
        public InformacionRentaDAO(string sf)
            : base(sf)
        {

        }

    }
}
