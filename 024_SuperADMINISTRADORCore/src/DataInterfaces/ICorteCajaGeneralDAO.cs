/*
 * Declares data access for CorteCajaGeneral. Three queries take the same company, branch, cashier
 * and DateTime, and return a bool, a nullable DateTime and a decimal, so the date query can return
 * no date at all.
 */
namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    using System;
    using VelleLio.Infraestructure.Core.DataInterfaces;

    public interface ICorteCajaGeneralDAO : IGenericDAO<CorteCajaGeneral, long>
    {
        bool ObtenerEsSaldoFavorPendienteDiaAnterior(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        DateTime? ObtenerFechaSaldoPendienteDiaAnterior(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
        decimal ObtenerSaldoPendienteDiaAnterior(int idEmpresa, int idSucursal, int idCajero, DateTime fecha);
    }
}
