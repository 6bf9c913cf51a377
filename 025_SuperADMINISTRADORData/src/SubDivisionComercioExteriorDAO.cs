/*
 * Gives SubDivisionComercioExterior entities generic data access by inheriting
 * GenericNHibernateDAO keyed by int, passing the constructor string to its base unchanged.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class SubDivisionComercioExteriorDAO : GenericNHibernateDAO<SubDivisionComercioExterior, int>, ISubDivisionComercioExteriorDAO
    {
        public SubDivisionComercioExteriorDAO(string sf)
            : base(sf)
        {

        }


    }
}
