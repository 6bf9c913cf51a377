/*
 * Data access for TipoVehiculo by int key, with all operations inherited from GenericNHibernateDAO
 * and the constructor string passed straight through.
 */
using System;
using System.Linq.Expressions;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class TipoVehiculoDAO : GenericNHibernateDAO<TipoVehiculo, int>, ITipoVehiculoDAO
    {
        #region constructor
        public TipoVehiculoDAO(String sf) : base(sf) {}
        #endregion
    }
} 
