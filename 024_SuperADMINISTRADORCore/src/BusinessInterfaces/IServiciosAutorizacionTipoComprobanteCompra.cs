/*
 * Declares the contract for AutorizacionTipoComprobanteCompra services keyed by Int32. It follows
 * the comprobante authorization contract, but is scoped to a comprobante type with no serie or
 * folio, and both members return void.
 */
using System;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosAutorizacionTipoComprobanteCompra : IGenericServices<AutorizacionTipoComprobanteCompra, Int32>
    {
        void ValidarAutorizacion(Int32 idEmp, Int32 idSuc, Int32 idTipoComp, string token);
        void GenerarAutorizacion(Int32 idEmp, Int32 idSuc, Int32 idTipoComp, string token, string contrasenaActual);
    }
}
