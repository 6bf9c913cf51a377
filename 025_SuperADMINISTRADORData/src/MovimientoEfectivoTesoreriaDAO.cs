/*
 * Data-access object for MovimientoEfectivoTesoreria entities with int keys; every operation
 * beyond the constructor is inherited from GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class MovimientoEfectivoTesoreriaDAO : GenericNHibernateDAO<MovimientoEfectivoTesoreria, int>, IMovimientoEfectivoTesoreriaDAO
    {
        public MovimientoEfectivoTesoreriaDAO(string sf)
            : base(sf)
        {}
    }
}
