/*
 * Defines a smaller data contract for a movement detail line, with every property marked
 * [DataMember]. It shares member names such as ImporteCargo, ImporteAbono, CargoAbono and the Docu
 * fields with MovimientoCXPDetalle, but uses MovimientoCXPDTO, CuentaDeCuentaPorPagarDTO and
 * ProveedorDTO for its references. Importe is again rebuilt on each read from CargoAbono, so
 * CargoAbono and both amounts must be set before Importe is read or sent. No code here converts
 * between this class and MovimientoCXPDetalle.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using VelleLio.Base;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using NHibernate.Transaction;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MovimientoCXPDetalleDTO
    {
        /// <summary>
        /// El Folio de las notas de Cargo
        /// </summary>
        private long _id;
        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Returned by Importe only when CargoAbono is exactly "C"; ImporteAbono below covers every
        /// other case.
        /// </summary>
        private decimal _importeCargo;
        [DataMember]
        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }

        private int _idEmpresa;
        [DataMember]
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        private int _idSucursal;
        [DataMember]
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        private decimal _importeAbono;
        [DataMember]
        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }
        private TipoComprobanteCompra _tipoComprobante;
        [DataMember]
        public TipoComprobanteCompra TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }
        /// <summary>
        /// Unlike MovimientoCXPDetalle.MovimientoCXP, this parent reference is a [DataMember], so
        /// the MovimientoCXPDTO object is serialized together with each line.
        /// </summary>
        private MovimientoCXPDTO _movimientoCXP;
        [DataMember]
        public MovimientoCXPDTO MovimientoCXP
        {
            get { return _movimientoCXP; }
            set { _movimientoCXP = value; }
        }
        private CuentaDeCuentaPorPagarDTO _cuentaPorPagar;
        [DataMember]
        public CuentaDeCuentaPorPagarDTO CuentaPorPagar
        {
            get { return _cuentaPorPagar; }
            set { _cuentaPorPagar = value; }
        }

        /// <summary>
        /// Only the exact, case-sensitive string "C" makes Importe return ImporteCargo; null, empty
        /// or any other text returns ImporteAbono.
        /// </summary>
        private string _cargoAbono;
        [DataMember]
        public string CargoAbono
        {
            get { return _cargoAbono; }
            set { _cargoAbono = value; }
        }



        /// <summary>
        /// The getter overwrites this backing field on each read, so a value set through the setter
        /// survives only until the next get.
        /// </summary>
        private decimal _importe;
        [DataMember]
        public decimal Importe
        {
            // Example: with CargoAbono null, ImporteCargo 80 and ImporteAbono 20, the result is
            // 20; with CargoAbono "C", it is 80.
            get
            {
                if (this.CargoAbono == "C")
                {
                    _importe = ImporteCargo;
                }
                else
                {
                    _importe = ImporteAbono;
                }
                return _importe;
            }
            // Keeps the member writable for DataContractSerializer during deserialization, but the
            // value is replaced on the next read.
            set { _importe = value; }
        }
        /// <summary>
        /// Nullable, so a missing due date travels as nil instead of a default date.
        /// </summary>
        private Nullable<DateTime> _fechaVencimiento;
        [DataMember]
        public Nullable<DateTime> FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; }
        }

        private ProveedorDTO _proveedorDTO;
        [DataMember]
        public ProveedorDTO ProveedorDTO
        {
            get { return _proveedorDTO; }
            set { _proveedorDTO = value; }
        }
        private ConceptoCargoAbonoCuentaPorPagar _conceptoCargoAbono;
        [DataMember]
        public ConceptoCargoAbonoCuentaPorPagar ConceptoCargoAbonoCXP
        {
            get { return _conceptoCargoAbono; }
            set { _conceptoCargoAbono = value; }
        }
        private string _docuSerie;
        [DataMember]
        public string DocuSerie
        {
            get { return _docuSerie; }
            set { _docuSerie = value; }
        }

        private long _docuNumero;
        [DataMember]
        public long DocuNumero
        {
            get { return _docuNumero; }
            set { _docuNumero = value; }
        }

        private int _numPagos;
        [DataMember]
        public int NumPagos
        {
            get { return _numPagos; }
            set { _numPagos = value; }
        }

        private string _docuAfectaSerie;
        [DataMember]
        public string DocuAfectaSerie
        {
            get { return _docuAfectaSerie; }
            set { _docuAfectaSerie = value; }
        }

        private long _docuAfectaNumero;
        [DataMember]
        public long DocuAfectaNumero
        {
            get { return _docuAfectaNumero; }
            set { _docuAfectaNumero = value; }
        }

        /// <summary>
        /// Typed as Compra, whereas MovimientoCXPDetalle holds a CompraCXPDetalle in its property
        /// of the same name.
        /// </summary>
        private Compra _compra;
        [DataMember]
        public Compra Compra
        {
            get { return _compra; }
            set { _compra = value; }
        }

        private decimal _importeAbonado;
        [DataMember]
        public decimal ImporteAbonado
        {
            get { return _importeAbonado; }
            set { _importeAbonado = value; }
        }
        private string _facturaProveedor;
        [DataMember]
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }
    }
}
