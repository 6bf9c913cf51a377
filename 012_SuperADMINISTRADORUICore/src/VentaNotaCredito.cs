/*
 * Describes one credit note for listing: id, Serie, Folio, emission date, client key and name,
 * totals and its detail lines, plus a Seleccionado flag. The properties under RENDERS compute
 * display text or return fixed captions and icon paths on each read. None of them has a setter.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class VentaNotaCredito
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private bool _seleccionado;
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }
        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        private long _folio;
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        private DateTime _fechaEmision;
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }
        private int _claveCliente;
        public int ClaveCliente
        {
            get { return _claveCliente; }
            set { _claveCliente = value; }
        }
        private string _nombreCliente;
        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }
        private ListaVentaNotaCreditoDetalle detalle;
        /// <summary>
        /// Null until assigned; Subtotal, Iva and Total are stored apart and are not summed from
        /// these lines.
        /// </summary>
        public ListaVentaNotaCreditoDetalle Detalle
        {
            get { return detalle; }
            set { detalle = value; }
        }
        private decimal _subtotal;
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }
        private decimal _iva;
        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }
        private decimal _total;
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        //RENDERS

        public String VerDetalle
        {
            get
            {
                // Fixed caption, the same for every note.
                return "Detalle";
            }
        }

        public String SerieFolio
        {
            get
            {
                // Serie NC with Folio 9 gives NC9; a null Serie yields just the folio.
                return Serie + Folio;
            }
        }

        public String FechaFormateada
        {
            get
            {
                // Day and month padded to two digits, four-digit year, culture date separator.
                return FechaEmision.ToString("dd/MM/yyyy");
            }
        }

        public String TotalFormateado
        {
            get
            {
                // Total with two decimals and thousands grouping, so 1500 gives 1,500.00 with
                // comma grouping and point decimals.
                return Total.ToString("#,##0.00");
            }
        }

        public string EliminarRender
        {
            get
            {
                // Relative path string, identical for every instance; the next property returns
                // the pdf icon path the same way.
                return @"Content/css/iconos/delete.png";
            }
        }

        public string HistoricoRender
        {
            get
            {
                return @"Content/css/iconos/pdf.png";
            }
        }
    }
}
