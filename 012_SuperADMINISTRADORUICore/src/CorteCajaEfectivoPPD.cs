/*
 * Holds one document line of a cash cut's PPD cash section: an id, receipt-type and series DTOs, a
 * folio number, an amount with its formatted text, a flag for whether a complement exists, and a
 * link to the parent CorteCajaGeneral. There is no validation and no change notification.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class CorteCajaEfectivoPPD
    {
        #region "Propiedades"
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private bool _tieneComplemento;
        /// <summary>
        /// Virtual, so a subclass can override how this flag is read or stored.
        /// </summary>
        public virtual bool TieneComplemento
        {
            get { return _tieneComplemento; }
            set { _tieneComplemento = value; }
        }

        private TipoComprobanteVentaDTO _tipoComprobante;
        public TipoComprobanteVentaDTO TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

        private SerieFolioDocumentoDTO _serie;
        public SerieFolioDocumentoDTO Serie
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

        private decimal _importe;
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        public string ImporteRender
        {
            // Recomputed on every read; for example, 1500 gives "1,500.00" under a comma-grouping
            // culture.
            get { return (this.Importe.ToString("#,##0.00")); }
        }

        private CorteCajaGeneral _corteCaja;
        public CorteCajaGeneral CorteCaja
        {
            get { return _corteCaja; }
            set
            {
                _corteCaja = value;
            }
        }
        #endregion
    }
}
