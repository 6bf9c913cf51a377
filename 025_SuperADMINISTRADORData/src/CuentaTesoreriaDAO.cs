/*
 * Data access for CuentaTesoreria entities with Int32 keys, inherited whole from
 * GenericNHibernateDAO; the constructor only forwards sf to it.
 */
using System;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class CuentaTesoreriaDAO : GenericNHibernateDAO<CuentaTesoreria, Int32>, ICuentaTesoreriaDAO
    {
        public CuentaTesoreriaDAO(String sf)
            :
            base(sf){ }





    }
}
