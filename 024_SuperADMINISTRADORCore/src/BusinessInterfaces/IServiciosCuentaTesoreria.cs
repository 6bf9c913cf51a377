/*
 * Declares the treasury-account contract for CuentaTesoreria keyed by int, adding a builder whose
 * clave, clase and Id are nullable.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCuentaTesoreria : IGenericServices<CuentaTesoreria, int>
    {
         CuentaTesoreria ObtenerCuentaTesoreria(Int32? clave, string nombre, Int32? clase, string subCuenta, string fechaBaja, string comentarios, Int32? Id);
    }
}
