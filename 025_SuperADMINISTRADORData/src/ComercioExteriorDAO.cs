/*
 * ComercioExterior entities with int keys are read and saved only through inherited
 * GenericNHibernateDAO members; the constructor just forwards its string to the base.
 */
using System.Linq.Expressions;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class ComercioExteriorDAO : GenericNHibernateDAO<ComercioExterior, int>, IComercioExteriorDAO
    {
        #region constructor
        public ComercioExteriorDAO(string sf) : base(sf) { }
        #endregion
    }
}
