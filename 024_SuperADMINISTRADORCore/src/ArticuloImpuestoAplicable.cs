/*
 * Describes the taxes set on an article: an Id, Clave and Nombre plus one ImpuestoVentaCompra slot
 * per tax kind, some with flags saying whether that tax is included in the price. IVATrasladado,
 * IEPSTrasladado and ImpLocalTrasladado sit beside ISRRetenido, IVARetenido, ten numbered
 * ImpLocalRetenido slots and an InformacionGenerica reference. All members are plain get/set pairs
 * marked DataMember, so the class computes no amounts and only carries settings.
 */
using System;
using System.Runtime.Serialization;



namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// With no Order given on any DataMember, the data contract serializer writes members
    /// alphabetically, so moving these properties around changes nothing on the wire, while
    /// renaming one changes its element name.
    /// </summary>
    [Serializable]
    [DataContract(Namespace="SuperADMINISTRADOR.Core")]
    public class ArticuloImpuestoAplicable 
    {
        int _id;
        int _clave;
        string _nombre;
        /// <summary>
        /// Each ImpuestoVentaCompra field, like InformacionGenerica, stays null until assigned, so
        /// readers must allow for an absent tax.
        /// </summary>
        ImpuestoVentaCompra _IVATrasladado;
        /// <summary>
        /// Only IVATrasladado has an exempt flag; IVATrasladadoExcento and NoDesglosarExento are
        /// stored apart from the IVATrasladado object and neither clears it.
        /// </summary>
        bool _IVATrasladadoExcento;
        bool _noDesglosarExento;
        bool _IVATrasladadoIncluidoPrecio;
        ImpuestoVentaCompra _IEPSTrasladado;
        bool _IEPSTrasladadoIncluidoPrecio;
        ImpuestoVentaCompra _ImpLocalTrasladado;
        bool _ImpLocalTrasladadoIncluidoPrecio;
        /// <summary>
        /// The ten ImpLocalRetenido slots are separate fields rather than a list, so an eleventh
        /// needs a new field and DataMember property; none of them has an IncluidoPrecio flag.
        /// </summary>
        ImpuestoVentaCompra _impLocalRetenido;
        ImpuestoVentaCompra _impLocalRetenido2;
        ImpuestoVentaCompra _impLocalRetenido3;
        ImpuestoVentaCompra _impLocalRetenido4;
        ImpuestoVentaCompra _impLocalRetenido5;
        ImpuestoVentaCompra _impLocalRetenido6;
        ImpuestoVentaCompra _impLocalRetenido7;
        ImpuestoVentaCompra _impLocalRetenido8;
        ImpuestoVentaCompra _impLocalRetenido9;
        ImpuestoVentaCompra _impLocalRetenido10;
        ImpuestoVentaCompra _ISRRetenido;
        ImpuestoVentaCompra _IVARetenido;
        InformacionGenerica _informacionGenerica;

        [DataMember]
        public bool NoDesglosarExento
        {
            get { return _noDesglosarExento; }
            set { _noDesglosarExento = value; }
        }

        /// <summary>
        /// Declared here but read by IsrRetenidoIncluidoPrecio below, not by the
        /// IvaRetenidoIncluidoPrecio property that follows it; field order does not matter in C#,
        /// so each property still reads its own matching field.
        /// </summary>
        bool _isrRetenidoIncluidoPrecio;

        [DataMember]
        public bool IvaRetenidoIncluidoPrecio
        {
            get { return _ivaRetenidoIncluidoPrecio; }
            set { _ivaRetenidoIncluidoPrecio = value; }
        }

        /// <summary>
        /// Backs IvaRetenidoIncluidoPrecio above.
        /// </summary>
        bool _ivaRetenidoIncluidoPrecio;

        [DataMember]
        public bool IsrRetenidoIncluidoPrecio
        {
            get { return _isrRetenidoIncluidoPrecio; }
            set { _isrRetenidoIncluidoPrecio = value; }
        }
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        /// <summary>
        /// IVATrasladado pairs with IVATrasladadoIncluidoPrecio and IVATrasladadoExcento, while
        /// IVARetenido pairs with IvaRetenidoIncluidoPrecio, whose name uses different letter case.
        /// </summary>
        [DataMember]
        public ImpuestoVentaCompra IVATrasladado
        {
            get { return _IVATrasladado; }
            set { _IVATrasladado = value; }
        }
        [DataMember]
        public bool IVATrasladadoExcento
        {
            get { return _IVATrasladadoExcento; }
            set { _IVATrasladadoExcento = value; }
        }
        [DataMember]
        public bool IVATrasladadoIncluidoPrecio
        {
            get { return _IVATrasladadoIncluidoPrecio; }
            set { _IVATrasladadoIncluidoPrecio = value; }
        }
        [DataMember]
        public ImpuestoVentaCompra IEPSTrasladado
        {
            get { return _IEPSTrasladado; }
            set { _IEPSTrasladado = value; }
        }
        [DataMember]
        public bool IEPSTrasladadoIncluidoPrecio
        {
            get { return _IEPSTrasladadoIncluidoPrecio; }
            set { _IEPSTrasladadoIncluidoPrecio = value; }
        }
        [DataMember]
        public ImpuestoVentaCompra ImpLocalTrasladado
        {
            get { return _ImpLocalTrasladado; }
            set { _ImpLocalTrasladado = value; }
        }
        [DataMember]
        public ImpuestoVentaCompra ImpLocalRetenido
        {
            get { return _impLocalRetenido; }
            set { _impLocalRetenido = value; }
        }
        [DataMember]
        public ImpuestoVentaCompra ImpLocalRetenido2
        {
            get { return _impLocalRetenido2; }
            set { _impLocalRetenido2 = value; }
        }
        [DataMember]
        public ImpuestoVentaCompra ImpLocalRetenido3
        {
            get { return _impLocalRetenido3; }
            set { _impLocalRetenido3 = value; }
        }
        [DataMember]
        public ImpuestoVentaCompra ImpLocalRetenido4
        {
            get { return _impLocalRetenido4; }
            set { _impLocalRetenido4 = value; }
        }
        [DataMember]
        public ImpuestoVentaCompra ImpLocalRetenido5
        {
            get { return _impLocalRetenido5; }
            set { _impLocalRetenido5 = value; }
        }
        [DataMember]
        public ImpuestoVentaCompra ImpLocalRetenido6
        {
            get { return _impLocalRetenido6; }
            set { _impLocalRetenido6 = value; }
        }
        [DataMember]
        public ImpuestoVentaCompra ImpLocalRetenido7
        {
            get { return _impLocalRetenido7; }
            set { _impLocalRetenido7 = value; }
        }
        [DataMember]
        public ImpuestoVentaCompra ImpLocalRetenido8
        {
            get { return _impLocalRetenido8; }
            set { _impLocalRetenido8 = value; }
        }
        [DataMember]
        public ImpuestoVentaCompra ImpLocalRetenido9
        {
            get { return _impLocalRetenido9; }
            set { _impLocalRetenido9 = value; }
        }
        [DataMember]
        public ImpuestoVentaCompra ImpLocalRetenido10
        {
            get { return _impLocalRetenido10; }
            set { _impLocalRetenido10 = value; }
        }
        /// <summary>
        /// Belongs to ImpLocalTrasladado, though it is declared after the ImpLocalRetenido slots.
        /// </summary>
        [DataMember]
        public bool ImpLocalTrasladadoIncluidoPrecio
        {
            get { return _ImpLocalTrasladadoIncluidoPrecio; }
            set { _ImpLocalTrasladadoIncluidoPrecio = value; }
        }
        /// <summary>
        /// Data member names are case-sensitive, so ISRRetenido and IsrRetenidoIncluidoPrecio must
        /// keep their spellings for data written under them to load back into the same members.
        /// </summary>
        [DataMember]
        public ImpuestoVentaCompra ISRRetenido
        {
            get { return _ISRRetenido; }
            set { _ISRRetenido = value; }
        }
        [DataMember]
        public ImpuestoVentaCompra IVARetenido
        {
            get { return _IVARetenido; }
            set { _IVARetenido = value; }
        }
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

    }
}
