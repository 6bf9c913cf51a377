/*
 * Data access for EstadoCorteCajaGeneral by int key, with every operation inherited from
 * GenericNHibernateDAO and the string passed to its base.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class EstadoCorteCajaGeneralDAO : GenericNHibernateDAO<EstadoCorteCajaGeneral, int>, IEstadoCorteCajaGeneralDAO
    {
        #region constructor
        public EstadoCorteCajaGeneralDAO(string sf) : base(sf) { }
        #endregion
    }
}
