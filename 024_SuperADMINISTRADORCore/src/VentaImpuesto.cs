/*
 * Stores one tax line of a sale detail: which tax, its base, rate, amount, amount before
 * cancellation, name, type text and whether it is included in the price. No amount is computed
 * here, so Importe is not derived from Base and Tasa. Every member is a DataMember except
 * IdTemporal and Detalle, and those two are lost when the object is serialized.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Clase que almacena información de los impuestos del detalle de la venta
    /// </summary>
    [DataContract]
	public class VentaImpuesto
	{
		private long _id;
		private int _numero;
		private ImpuestoTipo _impuesto;
        /// <summary>
        /// IdImpuesto and ImpuestoId are two independent ints; setting one leaves the other
        /// unchanged, and both are serialized.
        /// </summary>
        private int _idImpuesto;
        private int _impuestoId;
		private decimal _base;
		private decimal _tasa;
		private decimal _importe;
		private decimal _importeAntesCancelar;
		private string _nombreImpuesto;
		private string _tipo;
		/// <summary>
		/// IncluidoEnPrecio is only a stored flag; this class does not use it to split Base or
		/// Importe.
		/// </summary>
		private bool _incluidoEnPrecio;
		/// <summary>
		/// Points back to the owning VentaDetalle but is not serialized, so a deserialized tax line
		/// has it null.
		/// </summary>
		private VentaDetalle _detalle;
        private long _idTemporal;
        [DataMember]
        public int IdImpuesto
        {
            get { return _idImpuesto; }
            set { _idImpuesto = value; }
        }

        [DataMember]
        public int ImpuestoId
        {
            get { return _impuestoId; }
            set { _impuestoId = value; }
        }

        [DataMember]
		public long Id
		{
			get { return _id; }
			set { _id = value; }
		}

        [DataMember]
        public int Numero
		{
            get { return _numero; }
			set { _numero = value; }
		}

        [DataMember]
		public ImpuestoTipo Impuesto
		{
			get { return _impuesto; }
			set { _impuesto = value; }
		}

        [DataMember]
        public decimal Base
		{
			get { return _base; }
			set { _base = value; }
		}

        public long IdTemporal
        {
            get { return _idTemporal; }
            set { _idTemporal = value; }
        }

        [DataMember]
        public decimal Tasa
		{
			get { return _tasa; }
			set { _tasa = value; }
		}

        [DataMember]
        public decimal ImporteAntesCancelar
        {
            get { return _importeAntesCancelar; }
            set { _importeAntesCancelar = value; }
        }

        [DataMember]
        public decimal Importe
		{
			get { return _importe; }
			set { _importe = value; }
		}

        [DataMember]
		public string NombreImpuesto
		{
			get { return _nombreImpuesto; }
			set { _nombreImpuesto = value; }
		}

        [DataMember]
		public string Tipo
		{
			get { return _tipo; }
			set { _tipo = value; }
		}

        [DataMember]
		public bool IncluidoEnPrecio
		{
			get { return _incluidoEnPrecio; }
			set { _incluidoEnPrecio = value; }
		}

		public VentaDetalle Detalle
		{
			get { return _detalle; }
			set { _detalle = value; }
		}
	}
}
