/*
 * Declares the contract for CantidadArticuloServicioProceso services keyed by Int32, with records
 * scoped by empresa, sucursal, inventory account, article, order and user. The readers answer a
 * quantity for a document or for an article. The writers save a batch, and three Eliminar
 * overloads delete with different criteria.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using System.Collections;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCantidadArticuloServicioProceso : IGenericServices<CantidadArticuloServicioProceso, Int32>
    {

        decimal ObtenerCantidadApartada(int idEmpresa, int idSucursal, int idTipoComprobante, int idCuentaInventario, int orden, int idUsuario);

        void Save(IList<CantidadArticuloServicioProceso> lista);

        decimal ObtenerCantidadEnProceso(int idEmp, int idSuc, int idCtaInv, Int64 idArticulo);

        /// <summary>
        /// The first overload deletes by comprobante type, account, article, order, an optional
        /// cantidad and the user. The next overload drops the type and the cantidad, and the last
        /// one deletes by user alone.
        /// </summary>
        void Eliminar(int idEmp, int idSuc, int idTipoComprobante, int idCuentaInve, Int64 idArticulo, int orden, decimal? cantidad,int idUsuario);

        void Eliminar(int idEmp, int idSuc, Int64 idArticulo, int orden, int idCuentaInventario, int idUsuario);

        void Eliminar(int idUsuario);

        /// <summary>
        /// Takes idArticulo as int here, while the other members use Int64 for it.
        /// </summary>
        CantidadArticuloServicioProceso ObtenerCantidadArticuloServicioProceso(int idEmp, int idSuc, int idTipoComprobante, int idCuentaInve, int idArticulo, int orden, decimal cantidad,int idUsuario);


        IList<CantidadArticuloServicioProceso> ObtenerListaCantidadArticuloEnProcesoPorArticuloUsuario(int idEmp, int idSuc, Int64 idArticulo, int idUsuario);
    }
}
