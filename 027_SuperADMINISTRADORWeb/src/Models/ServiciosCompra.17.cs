/*
 * Supplies purchase-service helpers: a fixed-width space filler, a pass-through for the document
 * counter, and a purchase lookup. The lookup first runs a raw SQL existence check on the current
 * database transaction. Only when that check finds a matching emitted purchase document does it
 * load the purchase through the data-access object; otherwise it returns null.
 */
using System;
using Spring.Context.Support;
using d = System.Drawing;
using VelleLio.Base.Data;
using System.Data;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<SuperADMINISTRADOR.Core.Compra, long>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCompra, VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SuperADMINISTRADOR.Core.Compra, long>
    {
        /// <summary>
        /// Returns 10 minus tamaño spaces for tamaño 1 to 9, so text of that length plus this
        /// filler spans ten columns; e.g. 4 gives six spaces. Any other value, including 0,
        /// negatives or 10 and above, gives an empty string.
        /// </summary>
        public string espaciosCargo(int tamaño)
        {
            string espacios = "";
            switch (tamaño)
            {
                case 1:
                    espacios = "         ";
                    break;
                case 2:
                    espacios = "        ";
                    break;
                case 3:
                    espacios = "       ";
                    break;
                case 4:
                    espacios = "      ";
                    break;
                case 5:
                    espacios = "     ";
                    break;
                case 6:
                    espacios = "    ";
                    break;
                case 7:
                    espacios = "   ";
                    break;
                case 8:
                    espacios = "  ";
                    break;
                case 9:
                    espacios = " ";
                    break;
            }
            return espacios;
        }
        /// <summary>
        /// Forwards the company, branch, document type and series to the data-access object
        /// unchanged.
        /// </summary>
        public long ObtenerNumeroComprobantes(int idEmpresa, int idSucursal, int idTipoComprobante, string serie)
        {
            return this._DAO.ObtenerNumeroComprobantes(idEmpresa, idSucursal, idTipoComprobante, serie);
        }
        public SuperADMINISTRADOR.Core.Compra BuscarCompraPorEmpresaSucursal(int empresa, int sucursal, int comprobante, string serie, long folio)
        {
            var context = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            SqlTransaction scSql = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
        
            DataTable tblProductos = new DataTable();
            SuperADMINISTRADOR.Core.Compra item = new SuperADMINISTRADOR.Core.Compra();
            // Yields the id of one emitted purchase document matching company, branch, document
            // type, series and folio that has a detail line with total zero or more; isnull turns
            // no match into 0. A null or empty series is matched with 'is null', otherwise it is
            // quoted with embedded single quotes doubled.
            long tablatempIntercambios = (long)serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), string.Format("select isnull((select top 1 c.id from tblDocumentosComprasEmitidos as c inner join tblDocumentosComprasEmitidosDetalle as cd on cd.idDocumentoCompraEmitido = c.id where c.idEmpresa = {0} and c.idSucursal = {1} and c.idDocumentoCompra = {2} and c.serie {3} and c.folio = {4} and cd.total >=0 ),0)", empresa, sucursal, comprobante, (string.IsNullOrEmpty(serie) ? " is null " : " = '" + serie.Replace("'", "''") + "'"), folio));
            // A positive id means a match exists, so the same keys are handed to the data-access
            // object to load the purchase.
            if (tablatempIntercambios > 0)
            {
                return this._DAO.BuscarCompraPorEmpresaSucursal(empresa, sucursal, comprobante, serie, folio);
            }
            return null;
        }
    }
}
