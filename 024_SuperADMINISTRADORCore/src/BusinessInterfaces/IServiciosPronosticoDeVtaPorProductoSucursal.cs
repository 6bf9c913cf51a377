/*
 * Declares services over PronosticoDeVtaPorProductoSucursal entities keyed by long. The first
 * query takes int ids, the two PronosticoAptoParaMetas queries take ids as strings, and the
 * Semanas variant takes a year with no month.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosPronosticoDeVtaPorProductoSucursal : IGenericServices<PronosticoDeVtaPorProductoSucursal, long>
    {
        IList<PronosticoDeVtaPorProductoSucursal> ObtenerListaPronosticosPorMesArticuloSucursal(int idEmpresa, int idSucursal, string articulo, int anio, int mes);

        bool ExistePronosticoEnSucYEmpresa(int idEmpresa, int idSucursal);
        IList<PronosticoAptoParaMetas> ObtenerListaProductosAptosParaPronostico(string idEmpresa, string idSucursal, int anio, int mes);
        IList<PronosticoAptoParaMetas> ObtenerListaProductosAptosParaPronosticoSemanas(string idEmpresa, string idSucursal, int anio);
    }
}
