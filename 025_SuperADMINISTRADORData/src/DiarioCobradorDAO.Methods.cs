/*
 * Data access for DiarioCobrador entities keyed by int, with one extra method that bulk-deletes
 * all detail rows belonging to a given diary.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class DiarioCobradorDAO : GenericNHibernateDAO<DiarioCobrador, int>, IDiarioCobradorDAO
    {
        public DiarioCobradorDAO(string sf) : base(sf)
        {
        }

        /// <summary>
        /// The HQL bulk delete runs directly in the database, so detail objects already loaded in
        /// the session remain there.
        /// </summary>
        public void EliminarDetalles(int idDiario)
        {
            _sf.GetCurrentSession().CreateQuery("delete DiarioCobradorDetalle det where det.DiarioCobrador.Id = :idDiario").SetParameter("idDiario", idDiario).ExecuteUpdate();
        }
    }
}
