/*
 * Data-access contract for CantidadArticuloServicioProceso records keyed by int, querying
 * in-process quantities by company, branch, article, account and user.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface ICantidadArticuloServicioProcesoDAO : IGenericDAO<CantidadArticuloServicioProceso, int>
    {
        #region Métodos Personalizados

        IList<CantidadArticuloServicioProceso> ObtenerCantidadEnProceso(int idEmp, int idSuc, int idCtaInv, long idArticulo);
        /// <summary>
        /// Account comes before article and order here, but after order in the user query below;
        /// the int slots compile when swapped, so named arguments are the safer way to call these.
        /// </summary>
        CantidadArticuloServicioProceso ObtenerArticuloCantidadEnProceso(int idEmp, int idSuc, int idTipoComprobante, int idCuentaInve,
                                                                         long idArticulo, int orden, decimal? cantidad,int idUsuario);
        IList<CantidadArticuloServicioProceso> ObtenerCantidadArticuloServicioProcesoPorArticuloUsuario(int idEmp, int idSuc, long idArticulo,
                                                                         int orden, int idCuentaInventario, int idUsuario);

        #endregion
    }
}
