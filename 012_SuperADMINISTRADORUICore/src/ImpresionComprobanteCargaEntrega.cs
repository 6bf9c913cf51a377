/*
 * Describes one voucher to print. The printer settings (direct printing, text-mode printing and
 * printer name) are plain properties. The voucher identity (ComprobanteId, Serie, Folio and Index)
 * is marked DataMember, and each of those setters passes its name to the inherited
 * RaisePropertyChange. SerieFolio is rebuilt from Serie and Folio on every read, and
 * ListaImpresionComprobanteCargaEntrega collects instances in an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ImpresionComprobanteCargaEntrega : PropertyChange
    {
        private bool _esImpresionDirecta;
        private bool _esImpresionTipoTexto;
        private string _nombreImpresora;
        long _comprobanteId;
        string _serie;
        long _folio;
        int _index;

        /// <summary>
        /// Unlike the voucher fields below, the three printer settings raise no change notification
        /// when they are set.
        /// </summary>
        public bool EsImpresionDirecta
        {
            get { return _esImpresionDirecta; }
            set { _esImpresionDirecta = value; }
        }
        public bool EsImpresionTipoTexto
        {
            get { return _esImpresionTipoTexto; }
            set { _esImpresionTipoTexto = value; }
        }
        public string NombreImpresora
        {
            get { return _nombreImpresora; }
            set { _nombreImpresora = value; }
        }
        [DataMember()]
            public long ComprobanteId
        {
            get { return _comprobanteId; }
            set { _comprobanteId = value; RaisePropertyChange("ComprobanteId"); }
        }
        [DataMember()]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }
        [DataMember()]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }
        [DataMember()]
        public int Index
        {
            get { return _index; }
            set { _index = value; RaisePropertyChange("Index"); }
        }
        /// <summary>
        /// Joins Serie and Folio with no separator, so Serie "A" and Folio 15 give "A15", and a
        /// null Serie gives "15". The empty setter lets two-way bindings write without effect.
        /// </summary>
        public string SerieFolio
        {
            get { return string.Format("{0}{1}", Serie, this.Folio); }
            set { }
        }
    }
    /// <summary>
    /// Clase para una lista de ImpresionComprobanteCargaEntrega
    /// </summary>
    public class ListaImpresionComprobanteCargaEntrega : ObservableCollection<ImpresionComprobanteCargaEntrega> { }
}
