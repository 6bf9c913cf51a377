/*
 * Data access for TipoCambioExt entities with Int32 keys, taken entirely from
 * GenericNHibernateDAO; the constructor just forwards sf.
 */
using System;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoCambioExtDAO : GenericNHibernateDAO<TipoCambioExt, Int32>, ITipoCambioExtDAO
    {
        public TipoCambioExtDAO(String sf)
            :
            base(sf){ }





    }
}
