/*
 * Defines the data kept for XML reposiciones. ReposicionXMLDetalle is one serializable line
 * holding RfcEmisor and RfcReceptor data, original amounts beside their Reponer counterparts, tax
 * totals and poliza data. ListaReposicionXMLDetalle is an observable list of those lines.
 * ResumenPagosXML and AcumuladoUsuarioXml are plain holders with no serialization marks. No member
 * computes anything: every total, percentage and Reponer amount is assigned from outside.
 */
using System;
using System.Runtime.Serialization;
using VelleLio.CFD.Core;


namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ReposicionXMLDetalle
    {
        private int _id;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The eight auto-properties from TotalIeps to TotalTUA behave like the field-backed ones,
        /// and none of them is summed into Total or TotalOtrosImpuestos here.
        /// </summary>
        [DataMember]
        public decimal TotalIeps{ get; set;}
        [DataMember]
        public decimal TotalExento{ get; set;}
        [DataMember]
        public decimal TotalTasaCero{ get; set;}
        [DataMember]
        public decimal TotalIVARetenido{ get; set;}
        [DataMember]
        public decimal TotalISRRetenido{ get; set;}
        [DataMember]
        public decimal TotalImpLocalTras{ get; set;}
        [DataMember]
        public decimal TotalImpLocalRet{ get; set;}
        [DataMember]
        public decimal TotalTUA{ get; set;}

        private TipoComprobante _tipoDeComprobante;
        [DataMember]
        public TipoComprobante TipoDeComprobante
        {
            get { return _tipoDeComprobante; }
            set { _tipoDeComprobante = value; }
        }

        private string _formaPago;
        [DataMember]
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }

        /// <summary>
        /// Usuario is a reference to another entity and is serialized as a nested member; it stays
        /// null unless assigned.
        /// </summary>
        private Usuario _usuario;
        [DataMember]
        public Usuario Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        private string _serie;
        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        private string folio;
        [DataMember]
        public string Folio
        {
            get { return folio; }
            set { folio = value; }
        }

        private string _rfcEmisor;
        [DataMember]
        public string RfcEmisor
        {
            get { return _rfcEmisor; }
            set { _rfcEmisor = value; }
        }

        private string _rfcReceptor;
        [DataMember]
        public string RfcReceptor
        {
            get { return _rfcReceptor; }
            set { _rfcReceptor = value; }
        }

        /// <summary>
        /// The original amounts each have a Reponer twin: Subtotal/SubtotalReponer, Iva/IvaReponer,
        /// Total/TotalReponer and this pair. The two values in each pair are stored separately, and
        /// nothing here ties one to the other.
        /// </summary>
        private decimal _totalOtrosImpuestos;
        [DataMember]
        public decimal TotalOtrosImpuestos
        {
            get { return _totalOtrosImpuestos; }
            set { _totalOtrosImpuestos = value; }
        }

        private decimal _totalOtrosImpuestosReponer;
        [DataMember]
        public decimal TotalOtrosImpuestosReponer
        {
            get { return _totalOtrosImpuestosReponer; }
            set { _totalOtrosImpuestosReponer = value; }
        }

        private string _nombreEmisor;
        [DataMember]
        public string NombreEmisor
        {
            get { return _nombreEmisor; }
            set { _nombreEmisor = value; }
        }

        /// <summary>
        /// If the emission date is never assigned, it stays at DateTime.MinValue, and that is how a
        /// missing date appears on this type.
        /// </summary>
        private DateTime _fechaEmision;
        [DataMember]
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        private string _uuid;
        [DataMember]
        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }
        
        /// <summary>
        /// Subtotal, Iva and Total are independent fields. Total is not computed from the other
        /// two, so a caller that changes one must update the rest.
        /// </summary>
        private decimal _subtotal;
        [DataMember]
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }

        private decimal _iva;
        [DataMember]
        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; }
        }

        private decimal _total;
        [DataMember]
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        private decimal _subtotalReponer;
        [DataMember]
        public decimal SubtotalReponer
        {
            get { return _subtotalReponer; }
            set { _subtotalReponer = value; }
        }

        private decimal _ivaReponer;
        [DataMember]
        public decimal IvaReponer
        {
            get { return _ivaReponer; }
            set { _ivaReponer = value; }
        }

        private decimal _totalReponer;
        [DataMember]
        public decimal TotalReponer
        {
            get { return _totalReponer; }
            set { _totalReponer = value; }
        }

        /// <summary>
        /// IdCFD is a long while Id is an int, so moving a value from the first into the second
        /// needs a range check.
        /// </summary>
        private long _idCFD;
        [DataMember]
        public long IdCFD
        {
            get { return _idCFD; }
            set { _idCFD = value; }
        }

        /// <summary>
        /// Both percentages are only stored. Nothing in this class applies them to Subtotal or Iva
        /// to produce the Reponer amounts, and no range is enforced.
        /// </summary>
        private decimal _porcentajeSubtotalEspecial;
        [DataMember]
        public decimal PorcentajeSubtotalEspecial
        {
            get { return _porcentajeSubtotalEspecial; }
            set { _porcentajeSubtotalEspecial = value; }
        }

        private decimal _porcentajeIvaEspecial;
        [DataMember]
        public decimal PorcentajeIvaEspecial
        {
            get { return _porcentajeIvaEspecial; }
            set { _porcentajeIvaEspecial = value; }
        }

        private TipoReposicionXml _tipoReposicion;
        [DataMember]
        public TipoReposicionXml TipoReposicion
        {
            get { return _tipoReposicion; }
            set { _tipoReposicion = value; }
        }

        private ConceptoPagoXml _concepto;
        [DataMember]
        public ConceptoPagoXml Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        /// <summary>
        /// This property has no [DataMember] mark, so the link to the owning ReposicionXML is kept
        /// in memory only and is null on a deserialized copy.
        /// </summary>
        private ReposicionXML _reposicionXML;
        public ReposicionXML ReposicionXML
        {
            get { return _reposicionXML; }
            set { _reposicionXML = value; }
        }

        private TipoPoliza _tipoPoliza;
        [DataMember]
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        /// <summary>
        /// FechaPoliza is nullable here, while ResumenPagosXML.FechaPoliza is a plain DateTime.
        /// Copying this value across needs a chosen default when it is null; reading .Value on a
        /// null throws InvalidOperationException.
        /// </summary>
        private DateTime? _fechaPoliza;
        [DataMember]
        public DateTime? FechaPoliza
        {
            get { return _fechaPoliza; }
            set { _fechaPoliza = value; }
        }

        /// <summary>
        /// NumeroPoliza defaults to zero, which cannot be told apart from a real number zero.
        /// </summary>
        private int _numeroPoliza;
        [DataMember]
        public int NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }

        /// <summary>
        /// ISRRetenido and IVARetenido are separate from TotalISRRetenido and TotalIVARetenido
        /// above; each pair is assigned independently and not reconciled here.
        /// </summary>
        private decimal _iSRRetenido;
        [DataMember]
        public decimal ISRRetenido
        {
            get { return _iSRRetenido; }
            set { _iSRRetenido = value; }
        }

        private decimal _iVARetenido;
        [DataMember]
        public decimal IVARetenido
        {
            get { return _iVARetenido; }
            set { _iVARetenido = value; }
        }
    }

    /// <summary>
    /// This subclass adds nothing to ObservableCollection, which raises CollectionChanged when
    /// items are added, removed, replaced or moved. ReposicionXMLDetalle declares no
    /// change-notification interface, so edits to an item's properties are not reported.
    /// </summary>
    public class ListaReposicionXMLDetalle : System.Collections.ObjectModel.ObservableCollection<ReposicionXMLDetalle>
    {

    }

    /// <summary>
    /// ResumenPagosXML has no DataContract or DataMember marks, and TotalPagar is a stored figure
    /// that is not summed from any detail lines here.
    /// </summary>
    public class ResumenPagosXML
    {
        private Usuario _usuario;
        public Usuario Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        private decimal _totalPagar;
        public decimal TotalPagar
        {
            get { return _totalPagar; }
            set { _totalPagar = value; }
        }

        private TipoPoliza _tipoPoliza;
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        private DateTime _fechaPoliza;
        public DateTime FechaPoliza
        {
            get { return _fechaPoliza; }
            set { _fechaPoliza = value; }
        }

        private int _numeroPoliza;
        public int NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }

        private string _formaPago;
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }

        /// <summary>
        /// IdsComprobantes is one string rather than a collection, and nothing here parses, splits
        /// or validates it.
        /// </summary>
        private string _idsComprobantes;
        public string IdsComprobantes
        {
            get { return _idsComprobantes; }
            set { _idsComprobantes = value; }
        }
    }

    /// <summary>
    /// AcumuladoUsuarioXml identifies its user only by the NombreUsuario string, not by a Usuario
    /// reference. It keeps each amount and its Reponer twin as separate stored values, with Otros
    /// in the place TotalOtrosImpuestos holds on a detail line.
    /// </summary>
    public class AcumuladoUsuarioXml
    {
        private string _nombreUsuario;
        public string NombreUsuario
        {
            get { return _nombreUsuario; }
            set { _nombreUsuario = value; }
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

        private decimal _otros;
        public decimal Otros
        {
            get { return _otros; }
            set { _otros = value; }
        }

        private decimal _total;
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        private decimal _subtotalReponer;
        public decimal SubtotalReponer
        {
            get { return _subtotalReponer; }
            set { _subtotalReponer = value; }
        }

        private decimal _ivaReponer;
        public decimal IvaReponer
        {
            get { return _ivaReponer; }
            set { _ivaReponer = value; }
        }

        private decimal _otrosReponer;
        public decimal OtrosReponer
        {
            get { return _otrosReponer; }
            set { _otrosReponer = value; }
        }

        /// <summary>
        /// TotalReponer is not derived from SubtotalReponer, IvaReponer and OtrosReponer, and
        /// nothing here keeps the sum and its parts in step.
        /// </summary>
        private decimal _totalReponer;
        public decimal TotalReponer
        {
            get { return _totalReponer; }
            set { _totalReponer = value; }
        }
    }
}
