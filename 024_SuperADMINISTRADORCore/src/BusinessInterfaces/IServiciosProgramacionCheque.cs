using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Service contract for scheduled cheques. Its key is a long, unlike most of the other services
    /// here.
    /// </summary>
    public interface IServiciosProgramacionCheque : IGenericServices<ProgramacionCheque, long>
    {
        /// <summary>
        /// Metodo para consultar un cheque programado por su propiedad
        /// </summary>
        ProgramacionCheque BuscarProgramacionChequePorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPago, long folio);

        /// <summary>
        /// Metodo para saber el numero de comprobantes disponibles en el cfd
        /// </summary>
        long ObtenerNumeroComprobantes(int idEmpresa, int idSucursal, int idTipoPago);

        /// <summary>
        /// Metodo para saber el ultimo folio de la programacion 
        /// </summary>
        long ObtenerSiguenteFolio(int idEmpresa, int idSucursal, int idTipoPago);

        /// <summary>
        /// Metodo para saber si hay programaciones de cheques por sus propiedades
        /// </summary>
        IList<ChequeDetalle> ObtenerPagosProgramados(int claveProveedor, int empresa, int sucursal, string usuarioElabora);

        /// <summary>
        /// Metodo que realiza una operacion sql que elimina la relacion de los cheques detalle y los documentos por pagar 
        /// </summary>
        void EliminarChequeProgramado(int idChequeProgramado);

        /// <summary>
        /// Data for the payment schedule checking report. Dates are passed as strings, together
        /// with raw where and order by clauses.
        /// </summary>
        IList<rptVerificadorProgramacionPagosEnt> ObtenerVerificadorProgramacionPagos(string FechaInicio, string FechaFin, string where, string orderBy, bool isDetalle);
    }
}
