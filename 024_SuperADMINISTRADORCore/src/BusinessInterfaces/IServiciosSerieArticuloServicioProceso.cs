using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Article serial numbers held in process, per user.
    /// </summary>
    public interface IServiciosSerieArticuloServicioProceso : IGenericServices<SerieArticuloServicioProceso, int>
    {
        /// <summary>
        /// Returns the serial number set aside for the user under the given voucher type, inventory
        /// account and order.
        /// </summary>
        string ObtenerSerieApartada(int idEmpresa, int idSucursal, int idTipoComprobante, int idCuentaInventario, int orden, int idUsuario);

        /// <summary>
        /// Metodo que realiza un save masivo apartir de la lista que llega por parametros
        /// </summary>
        void Save(System.Collections.Generic.IList<SerieArticuloServicioProceso> lista);

        /// <summary>
        /// Returns the serial number in process for the article.
        /// </summary>
        string ObtenerSerieEnProceso(int idEmp, int idSuc, int idCtaInv, long idArticulo);

        /// <summary>
        /// Removes one serial number held by the user.
        /// </summary>
        void Eliminar(int idEmp, int idSuc, int idTipoComprobante, int idCuentaInve, long idArticulo, int orden, string Serie, int idUsuario);

        /// <summary>
        /// Removes the serial numbers the user holds for the article at the given order.
        /// </summary>
        void Eliminar(int idEmp, int idSuc, long idArticulo, int orden, int idCuentaInventario, int idUsuario);

        /// <summary>
        /// Elimina la lista de series del articulo por el idUsuario para esvitar basura en el auxiliar de series
        /// </summary>
        void Eliminar(int idUsuario);

        /// <summary>
        /// Finds a held serial number by all of its key fields.
        /// </summary>
        SerieArticuloServicioProceso ObtenerSerieArticuloServicioProceso(int idEmp, int idSuc, int idTipoComprobante, int idCuentaInve, int idArticulo, int orden, string Serie, int idUsuario);

        /// <summary>
        /// Metodo que obtiene la lista de series en proceso por usuario y articulo
        /// </summary>
        IList<SerieArticuloServicioProceso> ObtenerListaSerieArticuloEnProcesoPorArticuloUsuario(int idEmp, int idSuc, long idArticulo, int idUsuario);
    }
}
