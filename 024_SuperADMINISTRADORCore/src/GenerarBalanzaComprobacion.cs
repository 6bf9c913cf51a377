/*
 * Carries the criteria for a CFDI expense search: a date range, TipoComprobante, the
 * SoloMisComprobantes switch, and text filters for concept, UUID, serie-folio, poliza and a
 * general search. All members are [DataMember] plain wrappers. An observable list type holds
 * collections of them.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.ServiceModel;
using NHibernate;
using NHibernate.Cfg;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CFDIGastoUI
    {
        #region Atributos
        /// <summary>
        /// Dates are kept as strings and never parsed here. Their format, and whether the start
        /// comes before the end, are left to whoever reads them.
        /// </summary>
        private string _fechaInicio;
        private string _fechaFin;
        private int _tipoComprobante;
        private bool _soloMisComprobantes;
        private string _filtroConcepto;
        private string _filtroUUID;
        private string _filtroSerieFolio;
        private string _filtroPoliza;
        #endregion

        public CFDIGastoUI()
        {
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
        [DataMember]
        public int TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }
        [DataMember]
        public bool SoloMisComprobantes
        {
            get { return _soloMisComprobantes; }
            set { _soloMisComprobantes = value; }
        }
        /// <summary>
        /// The only auto-property here; it has no field in the Atributos region but serializes like
        /// the rest.
        /// </summary>
        [DataMember]
        public string FiltroBuscar { get; set; }
        [DataMember]
        public string FiltroConcepto
        {
            get { return _filtroConcepto; }
            set { _filtroConcepto = value; }
        }
        [DataMember]
        public string FiltroUUID
        {
            get { return _filtroUUID; }
            set { _filtroUUID = value; }
        }
        [DataMember]
        public string FiltroSerieFolio
        {
            get { return _filtroSerieFolio; }
            set { _filtroSerieFolio = value; }
        }
        [DataMember]
        public string FiltroPoliza
        {
            get { return _filtroPoliza; }
            set { _filtroPoliza = value; }
        }
    }

    public class ListaCFDIGastoUI : System.Collections.ObjectModel.ObservableCollection<CFDIGastoUI>
    {
    }
}
