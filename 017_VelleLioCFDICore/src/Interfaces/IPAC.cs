using System;
using System.Collections.Generic;

namespace VelleLio.CFDI.Core.Interfaces
{
    /// <summary>
    /// Contrato del los componentes para Integrarse con PACs
    /// </summary>
    public interface IPAC
	{
        /// <summary>
        /// The list items and the credentials or CSD in parametros are sent together. An empty list
        /// leaves nothing to answer.
        /// </summary>
        void AceptarRechazarSolicitudes(IList<CfdiAceptadoRechazado> lista, CFDIConsultarRelacion parametros);

        /// <summary>
        /// Returns UUIDs of cancellation requests waiting on the given receiver.
        /// </summary>
        IList<string> ObtenerSolicitudesPendientes(string usuario, string password, string rfcReceptor);

        IList<string> ObtenerUUIDsRelacionados(CFDIConsultarRelacion cfdiConsultar);

		/// <summary>
		/// Verifica el estado de la cuenta con el SAT
		/// </summary>       
		CfdiEstadoSAT VerificarEstadoSAT(string rfcEmisor,
			string rfcReceptor,
			decimal total,
			string uuid,
			string usuario,
			bool esDemo = false,
			string cdsd8 = "");

        /// <summary>
        /// Metodo que envia un cfdi para ser timbrado
        /// </summary>
        CFDIResultadoCertificacion Timbrar(CFDITimbrado cfdiTimbrado, bool esVersion33);

        /// <summary>
        /// Metodo que envia un cfdi para su cancelacion
        /// </summary>
        CFDIResultadoCancelacion Cancelar(CFDITimbradoCancelar cfdiTimbradoCancelar);

        /// <summary>
        /// Metodo que obtiene la cantidad de timbres disponibles para timbrar
        /// </summary>
        CFDIResultadoTimbres Disponibles(CFDITimbradoDisponibles cfdiTimbradoDisponible);

        /// <summary>
        /// Obtiene la fecha actual del servidor
        /// </summary>
        DateTime ObtenerFechaServidor();

        /// <summary>
        /// Metodo que obtiene los cfdi timbrados
        /// </summary>
        CFDIResponseBuscar ObtenerCFDIsTimbrados(CFDIParametrosBuscar parametros);

        /// <summary>
        /// tipo is passed as an int, with no enum in this contract to limit its values.
        /// </summary>
        string DescargaXMLSAT(DateTime fechaInicio, DateTime fechaFin, string rfc, string claveCIEC, int tipo);
    }
}
