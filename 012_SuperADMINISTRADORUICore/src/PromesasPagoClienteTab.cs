/*
 * Holds one customer payment promise as a grid row: settable fields plus read-only Render
 * properties that pad keys, format the date, join keys with names and return icon paths. Because
 * the class derives from nothing, setting a property raises no change notification, so a bound
 * view only refreshes when rows are added, removed or replaced in ListaPromesasPagoClienteTab.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System;
    using System.Collections.ObjectModel;

    public class PromesasPagoClienteTab
    {
        private int _id;

        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        private int _empresaClave;

        public int EmpresaClave
        {
            get { return this._empresaClave; }
            set { this._empresaClave = value; }
        }

        private string _empresaNombre;

        public string EmpresaNombre
        {
            get { return this._empresaNombre; }
            set { this._empresaNombre = value; }
        }

        private int _sucursalClave;

        public int SucursalClave
        {
            get { return this._sucursalClave; }
            set { this._sucursalClave = value; }
        }

        private string _sucursalNombre;

        public string SucursalNombre
        {
            get { return this._sucursalNombre; }
            set { this._sucursalNombre = value; }
        }

        /// <summary>
        /// Folio is a long here, so it accepts values beyond the int range used by the other keys
        /// in this class.
        /// </summary>
        private long _folio;

        public long Folio
        {
            get { return this._folio; }
            set { this._folio = value; }
        }

        private int _clienteClave;

        public int ClienteClave
        {
            get { return this._clienteClave; }
            set { this._clienteClave = value; }
        }

        private string _clienteNombre;

        public string ClienteNombre
        {
            get { return this._clienteNombre; }
            set { this._clienteNombre = value; }
        }

        private DateTime _fechaPromesa;

        public DateTime FechaPromesa
        {
            get { return this._fechaPromesa; }
            set { this._fechaPromesa = value; }
        }

        private decimal _importe;

        public decimal Importe
        {
            get { return this._importe; }
            set { this._importe = value; }
        }

        private string _promesa;

        public string Promesa
        {
            get { return this._promesa; }
            set { this._promesa = value; }
        }

        private int _vendedorClave;

        public int VendedorClave
        {
            get { return this._vendedorClave; }
            set { this._vendedorClave = value; }
        }

        private string _vendedorNombre;

        public string VendedorNombre
        {
            get { return this._vendedorNombre; }
            set { this._vendedorNombre = value; }
        }

        /// <summary>
        /// The "000" format pads to at least three digits without cutting longer values:
        /// EmpresaClave 7 gives "007", 1234 gives "1234", and -5 gives "-005".
        /// </summary>
        public string EmpresaRender
        {
            get
            {
                return this.EmpresaClave.ToString("000");
            }
        }

        /// <summary>
        /// Same three-digit padding as EmpresaRender, applied to SucursalClave.
        /// </summary>
        public string SucursalRender
        {
            get
            {
                return this.SucursalClave.ToString("000");
            }
        }

        /// <summary>
        /// In a custom format string "/" stands for the current culture's date separator, so day 5
        /// of month 3 prints as 05/03 followed by the year with slashes, but with dashes under a
        /// culture that separates dates with dashes.
        /// </summary>
        public string FechaPromesaRender
        {
            get { return this.FechaPromesa.ToString("dd/MM/yyyy"); }
        }

        /// <summary>
        /// Joins key and name with a dash: 15 and "ABC" give "15-ABC"; a null name gives "15-"
        /// because string concatenation treats null as empty.
        /// </summary>
        public string ClienteRender
        {
            get
            {
                return this.ClienteClave + "-" + this.ClienteNombre;
            }
        }

        /// <summary>
        /// Same key-dash-name joining as ClienteRender, applied to the seller fields.
        /// </summary>
        public string VendedorRender
        {
            get
            {
                return this.VendedorClave + "-" + this.VendedorNombre;
            }
        }

        /// <summary>
        /// Returns a fixed relative icon path that never depends on the row's data.
        /// </summary>
        public string ImprimirRender
        {
            get
            {
                return "Content/css/iconos/editar_pago.png";
            }
        }

        /// <summary>
        /// Also a fixed icon path, the same for every row.
        /// </summary>
        public string AceptarRender
        {
            get
            {
                return "Content/css/iconos/accept.png";
            }
        }
    }

    /// <summary>
    /// ObservableCollection raises change events when rows are added, removed or replaced, but not
    /// when a property inside a row changes.
    /// </summary>
    public class ListaPromesasPagoClienteTab : ObservableCollection<PromesasPagoClienteTab>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ListaPromesasPagoClienteTab() { }
    }
}
