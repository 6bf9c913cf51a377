using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Service contract for petty-cash movements.
    /// </summary>
    public interface IServiciosCajaChica : IGenericServices<CajaChica, int>
    {
        /// <summary>
        /// idCorte defaults to 0 when not given.
        /// </summary>
        CajaChica BuscarMovimientoPorMesDia(int idEmpresa, int idSucursal, int idTipoCajaChica, int anio, int mes, int dia, int idCorte = 0);
        /// <summary>
        /// The where and orderBy arguments are raw SQL fragments supplied by the caller.
        /// </summary>
        List<RptVerificadorCajaChicaEnt> ObtenerVerificadorCajaChica(string FechaInicio, string FechaFin, string where, string orderBy, bool isDetalle, string autorizado = "");
        /// <summary>
        /// enCheque defaults to false and limits the result to the check-related case.
        /// </summary>
        List<CajaChicaDetalle> ObtenerMovimientosCajaChica(int iEmpresa, int iSucursal, int iTipoCaja, string finicio, string ffin,bool enCheque=false);
        /// <summary>
        /// Passes the current detail id so the check for a repeated supplier invoice can skip that
        /// same row.
        /// </summary>
        String ValidarExisteFactura(int idEmp, int idSuc, int idProv, string factura, int idDet);
        /// <summary>
        /// Takes the movements as one string and marks them as used in a check.
        /// </summary>
        void AplicarMovUsadosEnCheque(string movCajaChica);
        bool CajaChicaEnCheque(int id);
        bool CajaChicaDetalleEnCheque(long id);
        /// <summary>The id of the day's box, made with no lines when there is none.</summary>
        int GuardarEncabezado(CajaChica caja);
        /// <summary>Saves a line of the box and answers its id.</summary>
        long GuardarDetalle(CajaChicaDetalle linea, int idCajaChica, int idUsuario);
        /// <summary>Saves the whole box with its lines and answers it as saved.</summary>
        CajaChica GuardarCajaChica(CajaChica caja, int idUsuario);
        /// <summary>Deletes a line that no cheque uses.</summary>
        void EliminarDetalle(long id);
    }
}
