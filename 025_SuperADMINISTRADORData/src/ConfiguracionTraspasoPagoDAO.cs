/*
 * Persists and loads ConfiguracionTraspasoPago entities by int key through GenericNHibernateDAO
 * alone; the only member here passes the string to the base.
 */
using System.Linq.Expressions;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class ConfiguracionTraspasoPagoDAO : GenericNHibernateDAO<ConfiguracionTraspasoPago, int>, IConfiguracionTraspasoPagoDAO
    {
        #region constructor
        public ConfiguracionTraspasoPagoDAO(string sf) : base(sf) { }
        #endregion
    }
} 
