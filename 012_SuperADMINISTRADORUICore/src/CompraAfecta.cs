/*
 * Holds one purchase-related record: series, supplier invoice, folio, amount, branch and the
 * linked Compra, plus formatted strings for display. It does not derive from PropertyChange, so
 * none of its setters announce changes, and the Render properties are computed on each read from
 * the stored values. ListaCompraAfecta groups these records in an ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core {
    public class CompraAfecta {
        #region Propiedades
        private int _id;

        public int Id {
            get { return _id; }
            set { _id = value; }
        }
        private int _idSerie;

        public int IdSerie {
            get { return _idSerie; }
            set { _idSerie = value; }
        }
        private string _serie;

        public string Serie {
            get { return _serie; }
            set { _serie = value; }
        }
        private string _facturaProveedor;

        public string FacturaProveedor {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }
        private long _folio;

        public long Folio {
            get { return _folio; }
            set { _folio = value; }
        }
        private decimal _importe;

        public decimal Importe {
            get { return _importe; }
            set { _importe = value; }
        }
        /// <summary>
        /// Formats Importe with thousands grouping and two decimals under the current culture, so
        /// 1234.5 gives 1,234.50 in a comma-and-point culture.
        /// </summary>
        public string ImporteRender {
            get {
                return this.Importe.ToString("#,##0.00");
            }
        }

        private Sucursal _sucursal;

        public Sucursal Sucursal {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        /// <summary>
        /// Pads the Sucursal Clave to three digits, so 5 gives 005; with no Sucursal it returns
        /// "0", not an empty string as SerieRender does.
        /// </summary>
        public string SucursalRender {
            get {
                if (this.Sucursal != null)
                    return this.Sucursal.Clave.ToString("000");
                return "0";
            }
        }

        /// <summary>
        /// Turns a null Serie into an empty string so display code never receives null.
        /// </summary>
        public string SerieRender {
            get {
                if (Serie != null)
                    return Serie;
                return "";
            }
        }

        private Compra _compra;

        public Compra Compra {
            get { return _compra; }
            set { _compra = value; }
        }
        #endregion
    }
    public class ListaCompraAfecta : ObservableCollection<CompraAfecta> { }
}
