/*
 * TipoVenta entities with Int32 keys get all their persistence from GenericNHibernateDAO; the
 * constructor only forwards sf.
 */
using System;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoVentaDAO : GenericNHibernateDAO<TipoVenta, Int32>, ITipoVentaDAO
    {
        public TipoVentaDAO(String sf)
            :
            base(sf){ }





    }
}
