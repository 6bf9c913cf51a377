/*
 * Data access for ProgramacionCheque entities keyed by long, adding a lookup of a single entry by
 * company, branch, payment type and folio.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ProgramacionChequeDAO : GenericNHibernateDAO<ProgramacionCheque, long>, IProgramacionChequeDAO
    {
        public ProgramacionChequeDAO(string sf) : base(sf)
        {
        }

		 /// <summary>
		 /// All four filters are ANDed, and the one-element In on Folio matches like an equality
		 /// test; UniqueResult returns null when nothing matches and throws if several rows match.
		 /// </summary>
		 public ProgramacionCheque BuscarProgramacionChequePorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPago, long folio)
        {
            ICriteria c = _sf.GetCurrentSession().CreateCriteria(typeof(ProgramacionCheque))                                

                                .Add(Restrictions.In("Folio", new long[] { folio }))
                                .Add(Restrictions.Eq("Empresa.Id", idEmpresa))
                                .Add(Restrictions.Eq("Sucursal.Id", idSucursal))
                                .Add(Restrictions.Eq("TipoPago.Id", idTipoPago));

            return (ProgramacionCheque)c.UniqueResult();
        }

    }
}
