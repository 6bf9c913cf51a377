/*
 * Declares the vehicle-entry contract for EntradaVehiculo keyed by long, with query-string-based
 * lists, lookup and existence checks by folio, and next-folio generation.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosEntradaVehiculo : IGenericServices<EntradaVehiculo, long>
    {
        /// <summary>
        /// Both list queries take an hql string from the caller and return untyped objects.
        /// </summary>
        IList<Object> ObtenerComprobantesNoEntregados(string hql);
        IList<Object> ObtenerKilometrajes(string hql);
        Nullable<Int32> ExisteVentaEnEntrada(long id);
        EntradaVehiculo BuscarEntradaPorFolio(long folio, int idEmpresa, int idSucursal);
        bool ExisteEntradaPorFolio(long folio, int idEmpresa, int idSucursal);
        long ObtenerFolioEntrada(int idEmpresa, int idSucursal);
    }
}
