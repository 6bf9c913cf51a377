/*
 * Declares the contract for DepositoEnviar keyed by int, handling attached deposit documents and
 * lookup by company, branch and a date given as a string.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using System.Web;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosDepositoEnviar : IGenericServices<DepositoEnviar, int>
    {
        string DescargarArchivosDeposito(int idDeposito, int idSucursal, int idEmpresa);
        string ObtenerRutaDocumentoDepositoEnviado(Int32 idDeposito, Int32 idSucursal, int idEmpresa);
        /// <summary>
        /// The attachment arrives as a PostedFile and is tied to deposit, branch and company ids;
        /// ObtenerRutaDocumentoDepositoEnviado returns a path for the same keys.
        /// </summary>
        void AgregarArchivoDepositosEnviados(int idDeposito, int idSucursal, int idEmpresa, PostedFile docAdjuntar);
        DepositoEnviar BuscarDepositoEnviar(int idEmpresa, int idSucursal, string fecha);
    }
}
