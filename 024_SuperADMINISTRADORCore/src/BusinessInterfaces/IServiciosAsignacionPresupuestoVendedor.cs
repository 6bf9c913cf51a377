/*
 * Declares the contract for AsignacionPresupuestoVendedor services keyed by Int32. Here idEmpresa
 * comes last in the lookup, and the last-month query takes only the year.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosAsignacionPresupuestoVendedor : IGenericServices<AsignacionPresupuestoVendedor, Int32>
    {        
        Int32 ObtenerUltimoMesAsignacionPresupuestoVendedor(Int32 anio);
        AsignacionPresupuestoVendedor BuscarPresupuestoVendedorAsignado(Int32 anio, Int32 mes, Int32 idEmpresa);
    }
}
