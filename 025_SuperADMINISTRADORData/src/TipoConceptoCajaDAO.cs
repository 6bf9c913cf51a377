/*
 * TipoConceptoCaja entities, keyed by Int32, use only the inherited GenericNHibernateDAO
 * operations; the constructor passes sf to the base unchanged.
 */
using System;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class TipoConceptoCajaDAO : GenericNHibernateDAO<TipoConceptoCaja, Int32>, ITipoConceptoCajaDAO
    {
        public TipoConceptoCajaDAO(String sf)
            :
            base(sf){ }





    }
}
