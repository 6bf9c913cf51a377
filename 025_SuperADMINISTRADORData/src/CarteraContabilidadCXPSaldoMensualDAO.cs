/*
 * Data-access class for CarteraContabilidadCXPSaldoMensual entities keyed by long. Its only member
 * is a constructor that forwards its string argument to the generic NHibernate base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class CarteraContabilidadCXPSaldoMensualDAO : GenericNHibernateDAO<CarteraContabilidadCXPSaldoMensual, long>,  ICarteraContabilidadCXPSaldoMensualDAO
    {
        public CarteraContabilidadCXPSaldoMensualDAO(string sf) : base(sf) { }
    }
}
