/*
 * Data-access class for CarteraContabilidadCXPTipo entities with int keys. It adds nothing but a
 * constructor that hands its string argument to the generic base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class CarteraContabilidadCXPTipoDAO : GenericNHibernateDAO<CarteraContabilidadCXPTipo, int>,  ICarteraContabilidadCXPTipoDAO
    {
        public CarteraContabilidadCXPTipoDAO(string sf) : base(sf) { }
    }
}
