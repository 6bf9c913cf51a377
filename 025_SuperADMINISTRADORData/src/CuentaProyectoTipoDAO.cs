/*
 * Supplies generic NHibernate persistence for CuentaProyectoTipo with int keys, adding nothing
 * beyond the constructor that forwards its string.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Data
{
    public class CuentaProyectoTipoDAO : GenericNHibernateDAO<CuentaProyectoTipo, int>, ICuentaProyectoTipoDAO
    {
        #region constructor
        public CuentaProyectoTipoDAO(string sf) : base(sf) { }
        #endregion
    }
}
