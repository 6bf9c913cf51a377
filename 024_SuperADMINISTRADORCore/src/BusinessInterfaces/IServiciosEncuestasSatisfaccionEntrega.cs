/*
 * Declares the delivery-satisfaction survey contract keyed by int, with loading questions for one
 * delivery document, saving answers, and listing surveys taken.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosEncuestasSatisfaccionEntrega : IGenericServices<EncuestasSatisfaccionEntrega, int>
    {
        List<EncuestasSatisfaccionEntrega> ObtenerListadePreguntasparaEncuesta(int idEmpresa, int idSucursal, int idPersonaEntrega, int idDocumentoEntrega, string serieDocumentoentrega, int folioDocumentoEntrega);
        /// <summary>
        /// The answers arrive as the single string encuestasConRespuestas, and the bool result
        /// reports the outcome.
        /// </summary>
        bool GuardarEncuestasConPreguntas(int idEmpresa, int idSucursal, int idUsuario, string encuestasConRespuestas);
        List<EncuestasSatisfaccionEntrega> ObtenerListadeEncuestasRealizadas(string parametros);
    }
}
