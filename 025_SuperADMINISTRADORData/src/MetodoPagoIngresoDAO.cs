/*
 * Gives MetodoPagoIngreso entities, keyed by Int32, the inherited GenericNHibernateDAO operations,
 * passing sf to the base and declaring no members of its own.
 */
using System;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class MetodoPagoIngresoDAO : GenericNHibernateDAO<MetodoPagoIngreso, Int32>, IMetodoPagoIngresoDAO
    {
        public MetodoPagoIngresoDAO(String sf)
            :
            base(sf){ }





    }
}
