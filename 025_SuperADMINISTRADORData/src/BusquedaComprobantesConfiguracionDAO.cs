/*
 * Provides data access for BusquedaComprobantesConfiguracion entities with Int32 keys only through
 * GenericNHibernateDAO; the constructor just forwards its sf string to the base constructor.
 */
using System;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class BusquedaComprobantesConfiguracionDAO : GenericNHibernateDAO<BusquedaComprobantesConfiguracion, Int32>, IBusquedaComprobantesConfiguracionDAO
    {
        public BusquedaComprobantesConfiguracionDAO(String sf)
            :
            base(sf){ }





    }
}
