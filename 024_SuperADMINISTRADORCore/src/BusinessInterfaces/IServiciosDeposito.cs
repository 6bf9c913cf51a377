/*
 * Declares the deposit contract for Deposito keyed by Int32, with two ObtenerDepositos overloads
 * that return one record and a list respectively.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosDeposito : IGenericServices<Deposito, Int32>
    {
        Deposito ObtenerDepositos(int id, int idEmpresa, int idSucursal, int claveComprobante, int idChequera, int idMetodo, DateTime fechaInicio, DateTime fechaFin, decimal importe);
        /// <summary>
        /// This overload passes idTipoComprobante as a string and returns a list, while the one
        /// above returns a single Deposito.
        /// </summary>
        IList<Deposito> ObtenerDepositos(Int32 idEmpresa, Int32 idSucursal, string idTipoComprobante, DateTime fechaInicio, DateTime fechafin);
    }
}
