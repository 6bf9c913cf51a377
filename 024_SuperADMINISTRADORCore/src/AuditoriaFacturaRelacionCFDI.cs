/*
 * Describes an invoice and the document it relates to, through a relation key and name, for an
 * audit listing. Read-only properties format the customer, the related series-folio, the invoice's
 * series-folio with a cancellation "C", and the relation as "key name".
 */
using System;

namespace SuperADMINISTRADOR.Core {
    public class AuditoriaFacturaRelacionCFDI {
        
        public int ClaveEmpresa { get; set; }
        public string NombreEmpresa { get; set; }
        public int ClaveSucursal { get; set; }
        public string NombreSucursal { get; set; }
        public int ClaveCliente { get; set; }
        public string NombreCliente { get; set; }
        public int ClaveComprobante { get; set; }
        public string NombreComprobante { get; set; }
        public string Serie { get; set; }
        public long Folio { get; set; }
        public DateTime Emision { get; set; }
        public decimal Total { get; set; }
        public DateTime? FechaCancelacion { get; set; }
        public string ClaveRelacion { get; set; }
        public string NombreRelacion { get; set; }
        public string SerieRelacion { get; set; }
        public long FolioRelacion { get; set; }

        public string ClienteRender {
            get {
                // Pads the key to nine digits, so 25 gives "000000025", and upper-cases the name.
                // It throws when NombreCliente is null.
                return this.ClaveCliente.ToString("0000#####") + " " + NombreCliente.ToUpper();
            }
        }

        public string SerieFolioRelacion
        {
            get
            {
                // A zero folio is dropped: "A" with 0 gives "A", and "A" with 12 gives "A12".
                return SerieRelacion + (FolioRelacion.ToString() == "0" ? "" : FolioRelacion.ToString());
            }
        }

        public string SerieFolio
        {
            get
            {
                if (FechaCancelacion.HasValue)
                    return Serie + Folio + "C";

                return Serie + Folio;
            }
        }

        public string RelacionRender {
            get {
                // Null parts format as empty, so ClaveRelacion "04" with no name gives "04 ", with
                // a trailing space.
                return string.Format("{0} {1}", ClaveRelacion, NombreRelacion);
            }
        }
        
    }
}
