/*
 * Declares the contract for AutorizacionCorteCaja services, scoped per empresa, sucursal, cashier
 * and date. One member generates an authorization number as a string, another checks a given
 * number and answers a bool, and a third deactivates.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosAutorizacionCorteCaja : IGenericServices<AutorizacionCorteCaja, Int32>
    {
        void Desactivar(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        bool ValidarAutorizacion(int idEmpresa, int idSucursal, int idCajero, DateTime fecha, string numeroAutorizacion);
        string GenerarAutorizacionCorteCaja(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
    }
}
