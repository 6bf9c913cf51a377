/*
 * Declares data access for CentroCosto with int as the key type argument. It adds combo lookups by
 * company, id and print line, clave numbering under a parent, and deletion of a company catalog or
 * of the entries below a parent. Most of the members that write take an optional SqlTransaction
 * that is null when omitted.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface ICentroCostoDAO : IGenericDAO<CentroCosto, int>
    {
        List<VelleLio.Infraestructure.Core.ConsultaGenerica> ObtenerCentrosICGCombo();
        void RepararCentrosCostos(SqlTransaction sqlTrans = null);
        List<CentroCostoCombo> ObtenerCentrosCostosCombo(int idEmpresa);
        CentroCostoCombo ObtenerCentroCostoComboPorId(int idCentroCosto, SqlTransaction sqlTrans = null);
        CentroCostoCombo ObtenerCentroCostoComboPorLineaImpresion(int idEmpresa, string lineaImpresion, SqlTransaction sqlTrans = null);
        string EliminarCatalogoCentros(int idEmpresa, SqlTransaction sqlTrans = null);
        int ObtenerClaveSiguiente(int idEmpresa, int idPadre);
        string BuscarNombreCuentaPorClave(int idEmpresa, int idPadre, int clave);
        void EliminarSubCentros(int idPadre, bool eliminarPadre, SqlTransaction sqlTrans = null);
    }
}
