/*
 * Declares the contract for DiarioCobrador keyed by int, with document paths and attachments, and
 * lookup by company, branch, date string and collector.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosDiarioCobrador : IGenericServices<DiarioCobrador, int>
    {
        string ObtenerRutaDocumento(Int32 idDiario, Int32 idSucursal, int idEmpresa);
        /// <summary>
        /// The file arrives as a PostedFile and is keyed by diary, branch and company ids, the same
        /// keys ObtenerRutaDocumento uses.
        /// </summary>
        void AgregarArchivoDiarioCobrador(int idDiario, int idSucursal, int idEmpresa, PostedFile docAdjuntar);
        DiarioCobrador BuscarDiarioCobrador(int idEmpresa, int idSucursal, string fecha, int idCobrador);
    }
}
