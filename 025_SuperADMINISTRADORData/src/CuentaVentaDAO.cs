/*
 * CuentaVenta entities with Int32 keys get all their persistence from GenericNHibernateDAO; the
 * constructor merely passes sf to the base.
 */
using System;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class CuentaVentaDAO : GenericNHibernateDAO<CuentaVenta, Int32>, ICuentaVentaDAO
    {
        public CuentaVentaDAO(String sf)
            :
            base(sf){ }





    }
}
