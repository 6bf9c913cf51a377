using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Define un concepto de cargo y abono a una cuenta contable.
    /// </summary>
    [DataContract]
    public class MovimientoCXCDetalleDTO
    {
        /// <summary>
        /// Propiedad que contiene el valor del miembro id.
        /// </summary>
        private long _id;

        /// <summary>
        /// Propiedad que contiene el valor del miembro importeCargo.
        /// </summary>
        private decimal _importeCargo;

        /// <summary>
        /// Propiedad que contiene el valor del miembro importeAbono.
        /// </summary>
        private decimal _importeAbono;

        /// <summary>
        /// CuentaPorCobrar is the contract counterpart of the CXC property on MovimientoCXCDetalle.
        /// </summary>
        private CuentaDeCuentaPorCobrarDTO _cuentaPorCobrar;

        /// <summary>
        /// Unlike MovimientoCXCDetalle, this DTO serializes its parent movement.
        /// </summary>
        private MovimientoCXCDTO _movimientoCXC;

        /// <summary>
        /// Propiedad que contiene el valor del miembro cargoAbono.
        /// </summary>
        private string _cargoAbono;

        /// <summary>
        /// Propiedad que contiene el valor del miembro importe.
        /// </summary>
        private decimal _importe;

        /// <summary>
        /// Propiedad que contiene el valor del miembro fechaVencimiento.
        /// </summary>
        private DateTime? _fechaVencimiento;

        /// <summary>
        /// Propiedad que contiene el valor del miembro clienteDto.
        /// </summary>
        private ClienteDTO _clienteDTO;

        /// <summary>
        /// Propiedad que contiene el valor del miembro conceptoCargoAbono.
        /// </summary>
        private ConceptoCargoAbonoCuentaPorCobrar _conceptoCargoAbono;

        /// <summary>
        /// Propiedad que contiene el valor del miembro docuSerie.
        /// </summary>
        private string _docuSerie;

        /// <summary>
        /// Propiedad que contiene el valor del miembro docuNumero.
        /// </summary>
        private long _docuNumero;

        /// <summary>
        /// Propiedad que contiene el valor del miembro idEmpresa.
        /// </summary>
        private int _idEmpresa;

        /// <summary>
        /// Propiedad que contiene el valor del miembro idSucursal.
        /// </summary>
        private int _idSucursal;

        /// <summary>
        /// Propiedad que contiene el valor del miembro numPagos.
        /// </summary>
        private int _numPagos;

        /// <summary>
        /// Propiedad que contiene el valor del miembro docuAfectaSerie.
        /// </summary>
        private string _docuAfectaSerie;

        /// <summary>
        /// Propiedad que contiene el valor del miembro docuAfectaNumero.
        /// </summary>
        private long _docuAfectaNumero;

        /// <summary>
        /// Propiedad que contiene el valor del miembro _venta.
        /// </summary>
        private Venta _venta;

        /// <summary>
        /// Propiedad que contiene el valor del miembro importeAbonado.
        /// </summary>
        private decimal _importeAbonado;


       

        

        /// <summary>
        /// Gets or sets el valor del miembro id.
        /// </summary>
        /// <value>El valor del miembro id.</value>
        [DataMember]
        public long Id
        {
            // Id is a long.
            get { return _id; }
            set { _id = value; }
        }

       

        /// <summary>
        /// Gets or sets el valor del miembro importeCargo.
        /// </summary>
        /// <value>El valor del miembro importeCargo.</value>
        [DataMember]
        public decimal ImporteCargo
        {
            // Importe reads this value when CargoAbono is "C".
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro _idempresa.
        /// </summary>
        /// <value>El valor del miembro _idempresa.</value>
        [DataMember]
        public int IdEmpresa
        {

            // IdEmpresa defaults to 0.
            get
            {
                return _idEmpresa;

            }
            set
            {
                _idEmpresa = value;

            }
        }

        /// <summary>
        /// Gets or sets el valor del miembro _idsucursal.
        /// </summary>
        /// <value>El valor del miembro _idsucursal.</value>
        [DataMember]
        public int IdSucursal
        {

            // IdSucursal defaults to 0.
            get
            {
                return _idSucursal;

            }
            set
            {
                _idSucursal = value;

            }
        }

        /// <summary>
        /// Gets or sets el valor del miembro importeAbono.
        /// </summary>
        /// <value>El valor del miembro importeAbono.</value>
        [DataMember]
        public decimal ImporteAbono
        {
            // Importe reads this value for any CargoAbono other than "C".
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro movimientoCXC.
        /// </summary>
        /// <value>El valor del miembro movimientoCXC.</value>
        [DataMember]
        public MovimientoCXCDTO MovimientoCXC
        {
            // MovimientoCXC is a DataMember, so the parent movement is serialized with this DTO.
            get { return _movimientoCXC; }
            set { _movimientoCXC = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro CXC.
        /// </summary>
        /// <value>El valor del miembro CXC.</value>
        [DataMember]
        public CuentaDeCuentaPorCobrarDTO CuentaPorCobrar
        {
            // CuentaPorCobrar may be null.
            get { return _cuentaPorCobrar; }
            set { _cuentaPorCobrar = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro cargoAbono.
        /// </summary>
        /// <value>El valor del miembro cargoAbono.</value>
        [DataMember]
        public string CargoAbono
        {
            // Importe branches on an exact, case-sensitive match with "C".
            get { return _cargoAbono; }
            set { _cargoAbono = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro importe.
        /// </summary>
        /// <value>El valor del miembro importe.</value>
        [DataMember]
        public decimal Importe
        {
            // Like MovimientoCXCDetalle.Importe, the value is recomputed on each read from
            // CargoAbono. For example, CargoAbono "C" with ImporteCargo 80 gives 80, and null with
            // ImporteAbono 80 also gives 80.
            get 
            {
                if (CargoAbono == "C")
                    _importe = ImporteCargo;
                else
                    _importe = ImporteAbono;

                return _importe;
            
            }
            // A value set here is replaced on the next read, and the setter exists for
            // deserialization.
            set { _importe = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro fechaVencimiento.
        /// </summary>
        [DataMember]
        public DateTime? FechaVencimiento
        {
            // FechaVencimiento is nullable.
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro clienteDto.
        /// </summary>
        /// <value>El valor del miembro clienteDto.</value>
        [DataMember]
        public ClienteDTO ClienteDTO
        {
            // The getter returns the stored reference.
            get
            {
                return _clienteDTO;

            }
            set
            {
                _clienteDTO = value;

            }
        }

        /// <summary>
        /// Gets or sets el valor del miembro conceptoCargoAbono.
        /// </summary>
        /// <value>El valor del miembro conceptoCargoAbono.</value>
        [DataMember]
        public ConceptoCargoAbonoCuentaPorCobrar ConceptoCargoAbonoCXC
        {
            // The concept may be null.
            get { return _conceptoCargoAbono; }
            set { _conceptoCargoAbono = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro docuSerie.
        /// </summary>
        /// <value>El valor del miembro docuSerie.</value>
        [DataMember]
        public string DocuSerie
        {
            // DocuSerie is free text.
            get { return _docuSerie; }
            set { _docuSerie = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro docuNumero.
        /// </summary>
        /// <value>El valor del miembro docuNumero.</value>
        [DataMember]
        public long DocuNumero
        {
            // DocuNumero defaults to 0.
            get { return _docuNumero; }
            set { _docuNumero = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro numPagos.
        /// </summary>
        /// <value>El valor del miembro numPagos.</value>
        [DataMember]
        public int NumPagos
        {
            // NumPagos is not range checked.
            get { return _numPagos; }
            set { _numPagos = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro docuAfectaSerie.
        /// </summary>
        /// <value>El valor del miembro docuAfectaSerie.</value>
        [DataMember]
        public string DocuAfectaSerie
        {
            // DocuAfectaSerie may be null.
            get { return _docuAfectaSerie; }
            set { _docuAfectaSerie = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro docuAfectaNumero.
        /// </summary>
        /// <value>El valor del miembro docuAfectaNumero.</value>
        [DataMember]
        public long DocuAfectaNumero
        {
            // DocuAfectaNumero defaults to 0.
            get { return _docuAfectaNumero; }
            set { _docuAfectaNumero = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro _venta.
        /// </summary>
        [DataMember]
        public Venta Venta
        {
            // Here Venta is a DataMember, unlike on MovimientoCXCDetalle, so the sale graph is
            // serialized.
            get { return _venta; }
            set { _venta = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro importeAbonado.
        /// </summary>
        /// <value>El valor del miembro importeAbonado.</value>
        [DataMember]
        public decimal ImporteAbonado
        {
            // This is stored as set.
            get { return _importeAbonado; }
            set { _importeAbonado = value; }
        }

       
    }
}
