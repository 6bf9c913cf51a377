/*
 * DAO for BonoMensualDetalle keyed by int; every operation is inherited from GenericNHibernateDAO,
 * and the constructor only passes its string on.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class BonoMensualDetalleDAO : GenericNHibernateDAO<BonoMensualDetalle, int>, IBonoMensualDetalleDAO
    {
        public BonoMensualDetalleDAO(string sf) : base(sf) { }
    }
}
