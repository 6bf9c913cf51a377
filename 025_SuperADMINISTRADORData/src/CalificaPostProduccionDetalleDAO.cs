/*
 * Data access for CalificaPostProduccionDetalle with integer keys. It adds no members of its own
 * to the generic NHibernate DAO and hands the sf string to the base constructor.
 */
using System.Web;
using System.Web.Caching;
using NHibernate;
using NHibernate.Context;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;

using VelleLio.Base.Excepciones;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Descripción breve de CalificaPostProduccionDetalleDAO
    /// </summary>
    public class CalificaPostProduccionDetalleDAO : GenericNHibernateDAO<CalificaPostProduccionDetalle, int>, ICalificaPostProduccionDetalleDAO
    {
        public CalificaPostProduccionDetalleDAO(string sf)
            : base(sf)
        {
        }

    }
}
