/*
 * One article line of a credit note: barcode, name, quantity, price-difference subtotal, IVA and
 * total, and two discount amounts. The Render properties format these on each read.
 * DescuentoAplicado and DescuentoPrometido have no render.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class VentaNotaCreditoDetalle
    {
        private String _codigoBarra;
        public String CodigoBarra
        {
            get { return _codigoBarra; }
            set { _codigoBarra = value; }
        }
        private String _nombreArticulo;
        public String NombreArticulo
        {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value; }
        }
        private decimal _cantidad;
        /// <summary>
        /// Decimal quantity, so fractional digits are kept until CantidadRender rounds them to six
        /// places.
        /// </summary>
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        //RENDERS
        public String CantidadRender
        {
            get
            {
                // Shows at least two and at most six decimals: 1.5 gives 1.50, 2.125 gives 2.125,
                // and 1.2345678 rounds to 1.234568.
                return Cantidad.ToString("#,##0.00####");
            }
        }

        public String ArticuloRender
        {
            get
            {
                // Joins with one space; a null CodigoBarra leaves a leading space before the name,
                // and both null give a single space.
                return CodigoBarra + " " + NombreArticulo;
            }
        }
        public String DiferenciaPrecioSubtotalRender
        {
            get
            {
                // Two fixed decimals with thousands grouping, so -250.5 gives -250.50; the IVA and
                // total renders below do the same.
                return DiferenciaPrecioSubtotal.ToString("#,##0.00");
            }
        }
        public String DiferenciaPrecioIvaRender
        {
            get
            {
                return DiferenciaPrecioIva.ToString("#,##0.00");
            }
        }
        public String DiferenciaPrecioTotalRender
        {
            get
            {
                return DiferenciaPrecioTotal.ToString("#,##0.00");
            }
        }
        private decimal _diferenciaPrecioSubtotal;
        /// <summary>
        /// The three DiferenciaPrecio fields are stored separately; nothing keeps
        /// DiferenciaPrecioTotal equal to subtotal plus IVA.
        /// </summary>
        public decimal DiferenciaPrecioSubtotal
        {
            get { return _diferenciaPrecioSubtotal; }
            set { _diferenciaPrecioSubtotal = value; }
        }
        private decimal _diferenciaPrecioIva;
        public decimal DiferenciaPrecioIva
        {
            get { return _diferenciaPrecioIva; }
            set { _diferenciaPrecioIva = value; }
        }
        private decimal _diferenciaPrecioTotal;
        public decimal DiferenciaPrecioTotal
        {
            get { return _diferenciaPrecioTotal; }
            set { _diferenciaPrecioTotal = value; }
        }
        private decimal _descuentoAplicado;
        public decimal DescuentoAplicado
        {
            get { return _descuentoAplicado; }
            set { _descuentoAplicado = value; }
        }
        private decimal _descuentoPrometido;
        public decimal DescuentoPrometido
        {
            get { return _descuentoPrometido; }
            set { _descuentoPrometido = value; }
        }
    }
}
