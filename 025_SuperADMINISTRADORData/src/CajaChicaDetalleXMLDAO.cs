/*
 * Declares data access for CajaChicaDetalleXML entities with int keys, adding nothing beyond what
 * the generic NHibernate base class and its interface provide.
 */
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using System.Data.SqlClient;
using System.Security.Cryptography;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base;

using VelleLio.Infraestructure.Helpers;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class CajaChicaDetalleXMLDAO : GenericNHibernateDAO<CajaChicaDetalleXML, int>, ICajaChicaDetalleXMLDAO
    {
        /// <summary>
        /// Passes sf straight to the base constructor.
        /// </summary>
        public CajaChicaDetalleXMLDAO(string sf)
            : base(sf)
        {
        }
    }
}
