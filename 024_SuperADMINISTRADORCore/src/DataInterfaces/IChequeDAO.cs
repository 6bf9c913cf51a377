/*
 * Declares data access for Cheque with long as the key type argument and long folios.
 * BuscarChequePorEmpresaSucursal and BuscarChequePorEncabezado take identical parameters: company,
 * branch, payment type, checkbook and folio. The arguments alone cannot tell them apart, so the
 * caller selects the lookup by the method it calls.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IChequeDAO : IGenericDAO<Cheque, long>
    {
        long ObtenerNumeroComprobantes(int idEmpresa, int idSucursal, int idTipoPago, int chequera);
        Cheque BuscarChequePorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, long folio);
        Cheque BuscarChequePorId(long idCheque);
        List<ChequeRegenerar> ObtenerChequesRegenerar(rptRegenerarPolizasChequeUI parametros);
        List<Cheque> ObtenerChequesIds(string ids);
        Cheque BuscarChequePorEncabezado(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, long folio);
    }
}
