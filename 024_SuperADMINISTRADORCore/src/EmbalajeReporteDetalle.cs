/*
 * Holds one label row for a packing report: a document serie and folio, a date, the customer key,
 * RFC, name and address, and a consecutive number out of a total. The data members carry raw
 * values. The Render properties are not data members; they build display text from those values on
 * read and discard writes.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class EmbalajeReporteDetalle
    {
         #region Atributos

        private string _serie;
        private long _folio;
        private DateTime? _fecha;
        private string _clienteRFC;
        private int _clienteClave;
        private string _clienteNombre;
        private string _direccion;
        private int _consecutivo;
        private int _total;

        #endregion

        #region Propiedades

         [DataMember]
        public string Serie { get { return _serie; } set { _serie = value; } }

        [DataMember]
        public long Folio { get { return _folio; } set { _folio = value; } }

        [DataMember]
        public DateTime? Fecha { get { return _fecha; } set { _fecha = value; } }

        [DataMember]
        public string ClienteRFC { get { return _clienteRFC; } set { _clienteRFC = value; } }

        [DataMember]
        public int ClienteClave { get { return _clienteClave; } set { _clienteClave = value; } }

        [DataMember]
        public string ClienteNombre { get { return _clienteNombre; } set { _clienteNombre = value; } }

        [DataMember]
        public string Direccion { get { return _direccion; } set { _direccion = value; } }

        [DataMember]
        public int Consecutivo { get { return _consecutivo; } set { _consecutivo = value; } }

        [DataMember]
        public int Total { get { return _total; } set { _total = value; } }

        /// <summary>
        /// Joins key and name with " - ": ClienteClave 12 and name "Norte" give "12 - Norte".
        /// </summary>
        public string NombreRender
        {
            get { return string.Format("{0} - {1}", ClienteClave, ClienteNombre); }
            // The empty setter discards any assigned value, so the text always comes from the
            // fields.
            set { }
        }
        public string DireccionRender
        {
            // Returns Direccion unchanged.
            get { return Direccion; }
            set { }
        }
        public string ComprobanteRender
        {
            // Joins serie and folio with no separator: "A" and 15 give "A15". A null Serie formats
            // as empty, giving "15".
            get { return string.Format("{0}{1}", Serie, Folio); }
            set { }
        }
        public string FechaRender
        {
            // In this custom format, '/' is the current culture's date separator, so the separator
            // can differ by culture.
            get { return string.Format("{0}", Fecha.Value.ToString("dd/MM/yyyy")); }
            set { }
        }
        public string TotalRender
        {
            // Shows the position within the total, such as Consecutivo 2 and Total 5 giving "2/5".
            get { return string.Format("{0}/{1}", Consecutivo, Total); }
            set { }
        }
        #endregion
    }
}
