/*
 * Supplies the NHibernate DAO for c_Impuesto with int keys. It relies wholly on
 * GenericNHibernateDAO and passes sf straight through.
 */
using NHibernate;
using NHibernate.Criterion;

using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class c_ImpuestoDAO : GenericNHibernateDAO<c_Impuesto, int>, Ic_ImpuestoDAO
    {
        public c_ImpuestoDAO(string sf)
            : base(sf)
        {
        }
    }
}
