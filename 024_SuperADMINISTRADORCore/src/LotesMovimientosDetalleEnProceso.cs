/*
 * Records a quantity tied to one inventory lot, with optional links to a purchase, inventory,
 * physical-inventory or post-production detail, plus a date. The Lote object itself is not a
 * DataMember; only its id, copied into LoteId, crosses DataContractSerializer.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class LotesMovimientosDetalleEnProceso
	{
		private long _id;
		private LotesdeInventario _lote;
		private long _loteId;
		private CompraDetalleDTO _movimientoCompraDetalle;
		private MovimientoInventarioDetalleDTO _movimientoInventarioDetalle;
		private MovimientosInventarioFisicoDetalle _movimientoInventarioFisicoDetalle;
		private PostProduccionComponentesDetalle _postProduccionComponentesDetalle;
		private DateTime? _fecha;
		private decimal _cantidad;

		[DataMember]
		public long Id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		public LotesdeInventario Lote
		{
			get
			{
				return this._lote;
			}
			// Assigning a non-null lot copies its Id into LoteId, so a lot with Id 42 gives LoteId
			// 42. Assigning null keeps the previous LoteId, and setting LoteId directly never
			// updates Lote.
			set
			{
				this._lote = value;
				if (this._lote == null)
					return;
				this.LoteId = this._lote.Id;
			}
		}

		[DataMember]
		public long LoteId
		{
			get
			{
				return this._loteId;
			}
			set
			{
				this._loteId = value;
			}
		}

		[DataMember]
		public CompraDetalleDTO MovimientoCompraDetalle
		{
			get
			{
				return this._movimientoCompraDetalle;
			}
			set
			{
				this._movimientoCompraDetalle = value;
			}
		}

		[DataMember]
		public MovimientoInventarioDetalleDTO MovimientoInventarioDetalle
		{
			get
			{
				return this._movimientoInventarioDetalle;
			}
			set
			{
				this._movimientoInventarioDetalle = value;
			}
		}

		[DataMember]
		public MovimientosInventarioFisicoDetalle MovimientoInventarioFisicoDetalle
		{
			get
			{
				return this._movimientoInventarioFisicoDetalle;
			}
			set
			{
				this._movimientoInventarioFisicoDetalle = value;
			}
		}

		/// <summary>
		/// This property's name, ProduccionComponentesDetalle, differs from its field and type; the
		/// DataMember is serialized under the property name.
		/// </summary>
		[DataMember]
		public PostProduccionComponentesDetalle ProduccionComponentesDetalle
		{
			get
			{
				return this._postProduccionComponentesDetalle;
			}
			set
			{
				this._postProduccionComponentesDetalle = value;
			}
		}

		[DataMember]
		public DateTime? Fecha
		{
			get
			{
				return this._fecha;
			}
			set
			{
				this._fecha = value;
			}
		}

		[DataMember]
		public decimal Cantidad
		{
			get
			{
				return this._cantidad;
			}
			set
			{
				this._cantidad = value;
			}
		}
	}
}
