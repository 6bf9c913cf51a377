/*
 * Carries the parameters of a named report query, all as strings: date range, company, branch,
 * inventory accounts, article, voucher types, client type and a type code. No value is parsed or
 * checked here, so dates travel in whatever text format the sender uses. The date range is exposed
 * under two pairs of member names that share one pair of backing fields, so both spellings
 * serialize the same value.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ConsultasEspecialesProduccionUI
    {
        private string _nombreReporte;
        /// <summary>
        /// _fechaInicio and _fechaFin each back two properties, so writing through either name
        /// changes what both return.
        /// </summary>
        private string _fechaInicio;
        private string _fechaFin;

        private string _empresa;
        private string _sucursal;

        /// <summary>
        /// Account and article filters are plain text; an empty or null value is passed on
        /// unchanged.
        /// </summary>
        private string _cuentaInventario;
        private string _articulo;

        private string _cuentaInventarioProductoTerminado;
        private string _cuentaInventarioTransito;
        private string _cuentaInventarioProductoApartado;
        private string _tipoComprobantePedido;
        private string _tipoComprobanteVenta;
        private string _tipoCliente;

        /// <summary>
        /// Free text with no fixed set of values enforced here.
        /// </summary>
        private string _tipo;

        /// <summary>
        /// Leaves every parameter null.
        /// </summary>
        public ConsultasEspecialesProduccionUI()
        {
            
        }

        [DataMember]
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }

        [DataMember]
        public string FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        [DataMember]
        public string FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }
        /// <summary>
        /// The names the client's copy of this class (012 ConsultasEspecialesProduccionUI) sends the dates
        /// under; they are FechaInicio and FechaFin.
        /// </summary>
        [DataMember]
        public string FehcaInicio
        {
            // Reads and writes _fechaInicio, the same field as FechaInicio. When a message carries
            // both names, whichever member the serializer reads last sets the value.
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }
        [DataMember]
        public string FehcaFin
        {
            // The same aliasing applies to the end date through _fechaFin, shared with FechaFin.
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        [DataMember]
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public string CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        [DataMember]
        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        /// <summary>
        /// The product, transit and reserved inventory accounts are separate parameters with no
        /// check that they differ.
        /// </summary>
        [DataMember]
        public string CuentaInventarioProductoTerminado
        {
            get { return _cuentaInventarioProductoTerminado; }
            set { _cuentaInventarioProductoTerminado = value; }
        }

        [DataMember]
        public string CuentaInventarioTransito
        {
            get { return _cuentaInventarioTransito; }
            set { _cuentaInventarioTransito = value; }
        }

        [DataMember]
        public string CuentaInventarioProductoApartado
        {
            get { return _cuentaInventarioProductoApartado; }
            set { _cuentaInventarioProductoApartado = value; }
        }

        /// <summary>
        /// Order and sale voucher types are passed as separate strings.
        /// </summary>
        [DataMember]
        public string TipoComprobantePedido
        {
            get { return _tipoComprobantePedido; }
            set { _tipoComprobantePedido = value; }
        }

        [DataMember]
        public string TipoComprobanteVenta
        {
            get { return _tipoComprobanteVenta; }
            set { _tipoComprobanteVenta = value; }
        }

        [DataMember]
        public string TipoCliente
        {
            get { return _tipoCliente; }
            set { _tipoCliente = value; }
        }

        [DataMember]
        public string Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
    }

    /// <summary>
    /// A bindable collection of these parameter sets with change notifications; it adds nothing
    /// beyond the base constructor.
    /// </summary>
    public class ListaConsultasEspecialesProduccionUI : ObservableCollection<ConsultasEspecialesProduccionUI>
    {
        public ListaConsultasEspecialesProduccionUI()
        {
        }
    }
}
