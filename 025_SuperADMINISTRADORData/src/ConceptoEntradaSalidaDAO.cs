/*
 * Data access for ConceptoEntradaSalida entities with int keys. All operations are inherited from
 * GenericNHibernateDAO; the constructor only forwards sf.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    public class ConceptoEntradaSalidaDAO : GenericNHibernateDAO<ConceptoEntradaSalida, int>, IConceptoEntradaSalidaDAO
    {
        public ConceptoEntradaSalidaDAO(string sf)
            : base(sf)
        {
        }

        #region Extended Members
        
        #endregion
    }
}
