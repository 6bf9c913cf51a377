/*
 * Represents one article line of a CargaEntrega: a quantity and an original quantity in a
 * UnidadMedida, up to four structured unit conversions, free-text OtrasConversiones, and the
 * CargaEntregaDetalleRequisicion entries tied to the line. ComprobanteDetalleId keeps a numeric
 * key of a detail line, while CargaEntrega holds the parent object itself. Every property except
 * CargaEntrega is a DataMember, so a serialized line travels without its parent. The class has no
 * logic: quantities and conversions are stored exactly as set.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CargaEntregaDetalle
    {
        /// <summary>
        /// Id and ComprobanteDetalleId are long, while Orden, which positions the line, is an int.
        /// </summary>
        private long _id;
        private long _comprobanteDetalleId;
        private int _orden;
        private CargaEntrega _cargaEntrega;
        private ArticuloDTO _articulo;
        private decimal _cantidad;
        /// <summary>
        /// CantidadOriginal is a separate value. Setting Cantidad leaves it untouched, so both must
        /// be set to keep the starting quantity, e.g. original 10 and Cantidad 8 after an edit.
        /// </summary>
        private decimal _cantidadOriginal;
        private UnidadMedida _unidadMedida;
        private string _otrasConversiones;
        /// <summary>
        /// The constructor does not create this list, so DetalleRequisiciones is null on a new
        /// instance until a list is assigned; code that iterates it needs a null check.
        /// </summary>
        private IList<CargaEntregaDetalleRequisicion> _detalleRequisiciones;
        /// <summary>
        /// The four conversion slots pair by number: ConversionUnidad1 goes with ConversionValor1,
        /// and so on. An unused slot stays a null unit with a 0 value.
        /// </summary>
        private UnidadMedida _conversionUnidad1;
        private UnidadMedida _conversionUnidad2;
        private UnidadMedida _conversionUnidad3;
        private UnidadMedida _conversionUnidad4;
        private decimal _conversionValor1;
        private decimal _conversionValor2;
        private decimal _conversionValor3;
        private decimal _conversionValor4;
        /// <summary>
        /// ConversionOpcion defaults to false; this class gives it no behaviour.
        /// </summary>
        private bool _conversionOpcion;

        public CargaEntregaDetalle()
        {
        }

        #region Propiedades
        [DataMember()]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public long ComprobanteDetalleId
        {
            get { return _comprobanteDetalleId; }
            set { _comprobanteDetalleId = value; }
        }

        [DataMember()]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        /// <summary>
        /// CargaEntrega has no DataMember, so a deserialized line arrives with a null parent and
        /// has to be reattached by whoever receives it.
        /// </summary>
        public CargaEntrega CargaEntrega
        {
            get { return _cargaEntrega; }
            set { _cargaEntrega = value; }
        }

        [DataMember()]
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        [DataMember()]
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        [DataMember()]
        public decimal CantidadOriginal
        {
            get { return _cantidadOriginal; }
            set { _cantidadOriginal = value; }
        }

        [DataMember()]
        public UnidadMedida UnidadMedida
        {
            get { return _unidadMedida; }
            set { _unidadMedida = value; }
        }

        /// <summary>
        /// OtrasConversiones is plain text kept beside the four structured slots. Nothing parses it
        /// or keeps it in step with them.
        /// </summary>
        [DataMember()]
        public string OtrasConversiones
        {
            get { return _otrasConversiones; }
            set { _otrasConversiones = value; }
        }

        [DataMember()]
        public IList<CargaEntregaDetalleRequisicion> DetalleRequisiciones
        {
            get { return _detalleRequisiciones; }
            set { _detalleRequisiciones = value; }
        }

        [DataMember()]
        public UnidadMedida ConversionUnidad1
        {
            get { return _conversionUnidad1; }
            set { _conversionUnidad1 = value; }
        }

        [DataMember()]
        public UnidadMedida ConversionUnidad2
        {
            get { return _conversionUnidad2; }
            set { _conversionUnidad2 = value; }
        }

        [DataMember()]
        public UnidadMedida ConversionUnidad3
        {
            get { return _conversionUnidad3; }
            set { _conversionUnidad3 = value; }
        }

        [DataMember()]
        public UnidadMedida ConversionUnidad4
        {
            get { return _conversionUnidad4; }
            set { _conversionUnidad4 = value; }
        }

        [DataMember()]
        public decimal ConversionValor1
        {
            get { return _conversionValor1; }
            set { _conversionValor1 = value; }
        }

        [DataMember()]
        public decimal ConversionValor2
        {
            get { return _conversionValor2; }
            set { _conversionValor2 = value; }
        }

        [DataMember()]
        public decimal ConversionValor3
        {
            get { return _conversionValor3; }
            set { _conversionValor3 = value; }
        }

        [DataMember()]
        public decimal ConversionValor4
        {
            get { return _conversionValor4; }
            set { _conversionValor4 = value; }
        }

        [DataMember()]
        public bool ConversionOpcion
        {
            get { return _conversionOpcion; }
            set { _conversionOpcion = value; }
        }
        #endregion
    }
}
