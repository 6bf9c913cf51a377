namespace SuperADMINISTRADOR.Core
{
    using System;

    /// <summary>
    /// Row for documents related to a sale; SerieFolio duplicates Serie and Folio as stored text,
    /// so the two forms can differ.
    /// </summary>
    public class VentaRelacionada
    {
        private string _nombreComprobante;
        private string _nombreSucursal;
        private int _idEmpresa;
        private int _idSucursal;
        private string _tipo;
        private string _serieFolio;
        /// <summary>
        /// Non-nullable emission date, while Cancelacion below is nullable.
        /// </summary>
        private DateTime _emision;
        private DateTime? _cancelacion;
        /// <summary>
        /// An int, whereas Folio and other sale ids here are long.
        /// </summary>
        private int _idDocumentoVenta;
        private string _serie;
        private long _folio;
        /// <summary>
        /// Free-form text with no structure enforced here.
        /// </summary>
        private string _segundoNivel;

        /// <summary>
        /// Obtiene o establece el nombre del tipo de comprobante.
        /// </summary>
        public string NombreComprobante
        {
            get { return _nombreComprobante; }
            set { _nombreComprobante = value; }
        }

        /// <summary>
        /// Obtiene o establece el nombre corto de la sucursal.
        /// </summary>
        public string NombreSucursal
        {
            get { return _nombreSucursal; }
            set { _nombreSucursal = value; }
        }

        /// <summary>
        /// Obtiene o establece el ID de la Empresa
        /// </summary>
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        /// <summary>
        /// Obtiene o establece el ID de la Sucursal
        /// </summary>
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        /// <summary>
        /// Obtiene o establece el tipo de la venta
        /// </summary>
        public string Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        /// <summary>
        /// Obtiene o establece la Serie+Folio de la venta
        /// </summary>
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        /// <summary>
        /// Obtiene o establece la fecha de emision de la venta
        /// </summary>
        public DateTime Emision
        {
            get { return _emision; }
            set { _emision = value; }
        }

        /// <summary>
        /// Obtiene o establece la fecha de cancelacion de la venta
        /// </summary>
        public DateTime? Cancelacion
        {
            get { return _cancelacion; }
            set { _cancelacion = value; }
        }

        /// <summary>
        /// Obtiene o establece el ID de la venta.
        /// </summary>
        public int IdDocumentoVenta
        {
            get { return _idDocumentoVenta; }
            set { _idDocumentoVenta = value; }
        }

        /// <summary>
        /// Obtiene o establece la serie de venta.
        /// </summary>
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        /// <summary>
        /// Obtiene o establece el folio de la venta.
        /// </summary>
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        /// <summary>
        /// Obtiene o establece el segundo nivel.
        /// </summary>
        public string SegundoNivel
        {
            get { return _segundoNivel; }
            set { _segundoNivel = value; }
        }
    }
}
