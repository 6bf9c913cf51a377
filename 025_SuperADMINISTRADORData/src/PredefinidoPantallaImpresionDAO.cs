/*
 * PredefinidoPantallaImpresion entities with int keys use only inherited GenericNHibernateDAO
 * members; the constructor simply passes its string to the base class.
 */
using System.Linq.Expressions;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class PredefinidoPantallaImpresionDAO : GenericNHibernateDAO<PredefinidoPantallaImpresion, int>, IPredefinidoPantallaImpresionDAO
    {
        #region constructor
        public PredefinidoPantallaImpresionDAO(string sf) : base(sf) { }
        #endregion
    }
} 
