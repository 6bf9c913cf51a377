/*
 * MovimientoCXCDetalleDTO carries a receivables detail line in a lighter shape than
 * MovimientoCXCDetalle. It holds amounts, the cargo/abono marker, the account and movement as DTO
 * types, client, concept, document series and numbers, a Venta and ImporteAbonado. Most setters
 * call RaisePropertyChange with the property's name, but IdEmpresa and IdSucursal only store the
 * value. There are no render properties and no constructor, so every reference property starts
 * null and callers must fill it or check it.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class MovimientoCXCDetalleDTO : PropertyChange
    {
        private long _id;
        private decimal _importeCargo;
        private decimal _importeAbono;
        private CuentaDeCuentaPorCobrarDTO _cuentaPorCobrar;
        private MovimientoCXCDTO _movimientoCXC;
        private string _cargoAbono;
        private decimal _importe;
        private int _idEmpresa;
        private int _idSucursal;
        private DateTime? _fechaVencimiento;
        private ClienteDTO _clienteDTO;
        private ConceptoCargoAbonoCuentaPorCobrar _conceptoCargoAbono;        
        private String _docuSerie;
        private long _docuNumero;        
        private int _numPagos;
        private string _docuAfectaSerie;
        private long _docuAfectaNumero;
        private Venta _venta;
        private decimal _importeAbonado;

        public long Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; RaisePropertyChange("ImporteCargo"); }
        }
        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; RaisePropertyChange("ImporteAbono"); }
        }

        /// <summary>
        /// No change notice here, so bound views are not told when IdEmpresa or IdSucursal changes.
        /// </summary>
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        public MovimientoCXCDTO MovimientoCXC
        {
            get { return _movimientoCXC; }
            set { _movimientoCXC = value; RaisePropertyChange("MovimientoCXC"); }
        }

        public CuentaDeCuentaPorCobrarDTO CuentaPorCobrar
        {
            get { return _cuentaPorCobrar; }
            set { _cuentaPorCobrar = value; RaisePropertyChange("CuentaPorCobrar"); }
        }

        /// <summary>
        /// Only the exact string "C" counts as cargo in Importe, and changing this raises no
        /// Importe notice.
        /// </summary>
        public string CargoAbono
        {
            get { return _cargoAbono; }
            set { _cargoAbono = value; RaisePropertyChange("CargoAbono"); }
        }

        /// <summary>
        /// The getter follows the same rule as MovimientoCXCDetalle: exactly "C" reads
        /// ImporteCargo, anything else reads ImporteAbono, and _importe is overwritten on each
        /// read. The setter stores only _importe and raises Importe without touching either side,
        /// so the next read replaces it. With CargoAbono "C" and ImporteCargo 50, setting Importe
        /// to 80 still reads back 50.
        /// </summary>
        public decimal Importe
        {
            get
            {
                if (CargoAbono == "C") { _importe = ImporteCargo; }
                else { _importe = ImporteAbono; }
                return _importe;
            }
            set { _importe = value; RaisePropertyChange("Importe"); }
        }

        public DateTime? FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; RaisePropertyChange("FechaVencimiento"); }
        }

        public ClienteDTO ClienteDTO
        {
            get { return _clienteDTO; }
            set { _clienteDTO = value; RaisePropertyChange("ClienteDTO"); }
        }

        public ConceptoCargoAbonoCuentaPorCobrar ConceptoCargoAbonoCXC
        {
            get { return _conceptoCargoAbono; }
            set { _conceptoCargoAbono = value; RaisePropertyChange("ConceptoCargoAbonoCXC"); }
        }

        public string DocuSerie
        {
            get { return _docuSerie; }
            set { _docuSerie = value; RaisePropertyChange("DocuSerie"); }
        }

        public long DocuNumero
        {
            get { return _docuNumero; }
            set { _docuNumero = value; RaisePropertyChange("DocuNumero"); }
        }

        public int NumPagos
        {
            get { return _numPagos; }
            set { _numPagos = value; RaisePropertyChange("NumPagos"); }
        }

        public string DocuAfectaSerie
        {
            get { return _docuAfectaSerie; }
            set { _docuAfectaSerie = value; RaisePropertyChange("DocuAfectaSerie"); }
        }

        public long DocuAfectaNumero
        {
            get { return _docuAfectaNumero; }
            set { _docuAfectaNumero = value; RaisePropertyChange("DocuAfectaNumero"); }
        }

        public Venta Venta
        {
            get { return _venta; }
            set { _venta = value; RaisePropertyChange("Venta"); }
        }

        public decimal ImporteAbonado
        {
            get { return _importeAbonado; }
            set { _importeAbonado = value; RaisePropertyChange("ImporteAbonado"); }
        }
    }
}
