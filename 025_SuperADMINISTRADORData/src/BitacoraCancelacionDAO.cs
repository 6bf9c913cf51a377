/*
 * Gives BitacoraCancelacion entities, keyed by Int32, the data access inherited from
 * GenericNHibernateDAO; it passes sf to the base and adds nothing else.
 */
using System;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class BitacoraCancelacionDAO : GenericNHibernateDAO<BitacoraCancelacion, Int32>, IBitacoraCancelacionDAO
    {
        public BitacoraCancelacionDAO(String sf)
            :
            base(sf){ }





    }
}
