/*
 * Declares data access for ChequeraTesoreria, adding one query that returns a long folio for a
 * company, branch, payment type and checkbook.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IChequeraTesoreriaDAO : IGenericDAO<ChequeraTesoreria, int>
    {
        long ObtenerFolioMayor(int emp, int suc, int tipoPago, int chequera);
    }
}
