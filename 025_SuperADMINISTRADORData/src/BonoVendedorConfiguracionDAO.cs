/*
 * Data access for BonoVendedorConfiguracion with integer keys. It adds no members to the generic
 * NHibernate DAO and only passes the sf string to the base constructor.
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
    /// Descripción breve de BonoVendedorConfiguracionDAO
    /// </summary>
    public class BonoVendedorConfiguracionDAO : GenericNHibernateDAO<BonoVendedorConfiguracion, int>, IBonoVendedorConfiguracionDAO
    {
        public BonoVendedorConfiguracionDAO(string sf)
            : base(sf)
        {
        }

    }
}
