/*
 * Declares the contract for AutorizacionComprobante services keyed by Int32. It identifies a
 * document by empresa, sucursal, comprobante type, serie and folio plus a token. Both members
 * return void, so a rejection cannot come back as a value.
 */
using System;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosAutorizacionComprobante : IGenericServices<AutorizacionComprobante, Int32>
    {
        void ValidarAutorizacion(Int32 idEmp, Int32 idSuc, Int32 idTipoComp, string serie, Int64 folio, string token);
        void GenerarAutorizacion(Int32 idEmp, Int32 idSuc, Int32 idTipoComp, string serie, Int64 folio, string token, string contrasenaActual);
    }
}
