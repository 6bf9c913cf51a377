/*
 * Gives TipoCuentaCompra entities with Int32 keys the data access inherited from
 * GenericNHibernateDAO, adding nothing beyond a constructor that forwards sf.
 */
using System;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoCuentaCompraDAO : GenericNHibernateDAO<TipoCuentaCompra, Int32>, ITipoCuentaCompraDAO
    {
        public TipoCuentaCompraDAO(String sf)
            :
            base(sf){ }





    }
}
