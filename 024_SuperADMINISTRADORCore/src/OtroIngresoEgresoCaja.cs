/*
 * Data contract for an OtroIngresoEgresoCaja header: Id, EmpresaDTO, SucursalDTO,
 * TipoComprobanteVenta, a FechaInicio to FechaFin range, and a Detalle list of
 * OtroIngresoEgresoCajaDetalle rows. Properties store what they are given, and the dates are not
 * ordered or checked.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	[DataContract]
	public class OtroIngresoEgresoCaja
	{
		private int _id;
		private EmpresaDTO _empresa;
		private SucursalDTO _sucursal;
		private TipoComprobanteVenta _tipoComprobante;
		private DateTime _fechaInicio;
		private DateTime _fechaFin;

		[DataMember]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		[DataMember]
		public EmpresaDTO Empresa
		{
			get { return _empresa; }
			set { _empresa = value; }
		}

		[DataMember]
		public SucursalDTO Sucursal
		{
			get { return _sucursal; }
			set { _sucursal = value; }
		}

		[DataMember]
		public TipoComprobanteVenta TipoComprobante
		{
			get { return _tipoComprobante; }
			set { _tipoComprobante = value; }
		}

		[DataMember]
		public DateTime FechaInicio
		{
			get { return _fechaInicio; }
			set { _fechaInicio = value; }
		}

		[DataMember]
		public DateTime FechaFin
		{
			get { return _fechaFin; }
			set { _fechaFin = value; }
		}
        /// <summary>
        /// Returns the constant 1 and has no DataMember, so it is not serialized and every instance
        /// reports the same value.
        /// </summary>
        public int Tipo
        {
            get { return 1; }
        }
		/// <summary>
		/// Starts null because the constructor creates no list, so callers must assign one before
		/// adding rows.
		/// </summary>
		private IList<OtroIngresoEgresoCajaDetalle> _detalle;

		[DataMember]
		public IList<OtroIngresoEgresoCajaDetalle> Detalle
		{
			get { return _detalle; }
			set { _detalle = value; }
		}

		public OtroIngresoEgresoCaja()
        {
        }
	}
}
