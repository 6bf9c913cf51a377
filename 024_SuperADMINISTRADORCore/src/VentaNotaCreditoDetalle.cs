namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Objeto usado para contener la informacion de un detalle de una nota de credito
    /// </summary>
    public class VentaNotaCreditoDetalle
    {
        private string _codigoBarra;
        private string _nombreArticulo;
        /// <summary>
        /// Decimal, so fractional quantities are allowed.
        /// </summary>
        private decimal _cantidad;
        /// <summary>
        /// The three Diferencia values are stored separately; keeping Subtotal + Iva equal to Total
        /// is up to whoever fills them.
        /// </summary>
        private decimal _diferenciaPrecioSubtotal;
        private decimal _diferenciaPrecioIva;
        private decimal _diferenciaPrecioTotal;
        /// <summary>
        /// Applied and promised discounts are separate fields with no link enforced here.
        /// </summary>
        private decimal _descuentoAplicado;
        private decimal _descuentoPrometido;

        /// <summary>
        /// Obtiene o establece el codigo de barras del articulo en el detalle
        /// </summary>
        public string CodigoBarra
        {
            get { return _codigoBarra; }
            set { _codigoBarra = value; }
        }

        /// <summary>
        /// Obtiene o establece el nombre del articulo en el detalle
        /// </summary>
        public string NombreArticulo
        {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value; }
        }

        /// <summary>
        /// Obtiene o establece la cantidad de articulos en el detalle
        /// </summary>
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        /// <summary>
        /// Obtiene o establece la diferencia de precio del subtotal en el detalle
        /// </summary>
        public decimal DiferenciaPrecioSubtotal
        {
            get { return _diferenciaPrecioSubtotal; }
            set { _diferenciaPrecioSubtotal = value; }
        }

        /// <summary>
        /// Obtiene o establece la diferencia de precio del iva en el detalle
        /// </summary>
        public decimal DiferenciaPrecioIva
        {
            get { return _diferenciaPrecioIva; }
            set { _diferenciaPrecioIva = value; }
        }

        /// <summary>
        /// Obtiene o establece la diferencia de precio del total en el detalle
        /// </summary>
        public decimal DiferenciaPrecioTotal
        {
            get { return _diferenciaPrecioTotal; }
            set { _diferenciaPrecioTotal = value; }
        }

        /// <summary>
        /// Obtiene o establece el descuento aplicado en el detalle
        /// </summary>
        public decimal DescuentoAplicado
        {
            get { return _descuentoAplicado; }
            set { _descuentoAplicado = value; }
        }

        /// <summary>
        /// Obtiene o establece el descuento prometido en el detalle
        /// </summary>
        public decimal DescuentoPrometido
        {
            get { return _descuentoPrometido; }
            set { _descuentoPrometido = value; }
        }
    }
}
