/*
 * Holds a CapturaPoliza header and its CapturaPolizaDetalleDTO lines as a data contract. It shares
 * most header members with CapturaPoliza but has no EstadoAnterior, cheque, compra or date-part
 * fields, no computed totals and no constructor. Every property is a plain field pass-through, so
 * the object performs no checks and derives nothing.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure;
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CapturaPolizaDTO
    {
        private int _id;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private EmpresaDTO _empresa;
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        private SucursalDTO _sucursal;
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        /// <summary>
        /// Null until assigned, since no constructor creates an empty list.
        /// </summary>
        private IList<CapturaPolizaDetalleDTO> _capturaPolizaDetalle;
        [DataMember]
        public IList<CapturaPolizaDetalleDTO> CapturaPolizaDetalle
        {
            get { return _capturaPolizaDetalle; }
            set { _capturaPolizaDetalle = value; }
        }

        private TipoPoliza _tipoPoliza;
        [DataMember]
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        private int _clave;
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private DateTime _fecha;
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        private bool _polizaModelo;
        [DataMember]
        public bool PolizaModelo
        {
            get { return _polizaModelo; }
            set { _polizaModelo = value; }
        }

        private int _mes;
        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        private bool _noIETU;
        [DataMember]
        public bool NoIETU
        {
            get { return _noIETU; }
            set { _noIETU = value; }
        }
        private decimal _tipoCambio;
        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        private string _concepto;
        [DataMember]
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        /// <summary>
        /// Starts at the enum's default value, because nothing here sets it.
        /// </summary>
        private enumEstadoPoliza _estado;
        [DataMember]
        public enumEstadoPoliza Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        /// <summary>
        /// Has no DataMember, so it is not serialized and reads 0 after a round trip. Nothing here
        /// computes it from the detail lines.
        /// </summary>
        private decimal _totalImporte;
        public decimal TotalImporte
        {
            get { return _totalImporte; }
            set { _totalImporte = value; }
        }

        /// <summary>
        /// With no constructor, this stays null until assigned, unlike CapturaPoliza and
        /// CapturaPolizaAS, which create one. Code that reads it from a new CapturaPolizaDTO must
        /// allow for null.
        /// </summary>
        private InformacionGenerica _informacionGenerica;
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        
    }
}
