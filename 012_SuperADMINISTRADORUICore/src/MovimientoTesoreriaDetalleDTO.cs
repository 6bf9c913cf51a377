/*
 * Carries the core of a treasury movement detail line as a bindable object with notifying setters:
 * ids, company and branch, cheque data, document serie and number, due date and amounts. Importe
 * is the only derived value. When a concept is present, Importe is taken from ImporteEgreso or
 * ImporteIngreso according to the concept's Clave. FechaVencimientoRender formats the due date for
 * display.
 */
using System;
using System.Xml.Serialization;
using SuperADMINISTRADOR.UI.Core;
namespace SuperADMINISTRADOR.UI.Core
{
    public class MovimientoTesoreriaDetalleDTO : PropertyChange
    {
        private long _id;
        private decimal _importeEgreso;
        private decimal _importeIngreso;
        private CuentaTesoreriaNivel _cuentaTesoreria;
        private MovimientoTesoreriaDTO _movimientoTesoreria;
        private ChequeraTesoreria _chequera;
        private int _folioCheque;
        private string _ingresoEgreso;
        private decimal _importe;
        private DateTime? _fechaVencimiento;
        private ConceptoIngresoEgresoTesoreria _conceptoIngresoEgreso;
        private string _docuSerie;
        private long _docuNumero;
        private int _idEmpresa;
        private int _idSucursal;
        private Cheque _cheque;
        private decimal _importeAbonado;

        /// <summary>
        /// Each setter stores the field and then raises a change notification under the property's
        /// own name.
        /// </summary>
        public long Id { 
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        public decimal ImporteEgreso{
            get {return _importeEgreso;}
            set{_importeEgreso = value;
            RaisePropertyChange("ImporteEgreso");	 }
        }

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set
            {
                _idEmpresa = value;
                RaisePropertyChange("IdEmpresa");
            }
        }

        public int IdSucursal
        {
            get { return _idSucursal; }
            set
            {
                _idSucursal = value;
                RaisePropertyChange("IdSucursal");
            }
        }
        public decimal ImporteIngreso{
            get {return _importeIngreso;}
            set{_importeIngreso = value;
            RaisePropertyChange("ImporteIngreso");}
        }
        public MovimientoTesoreriaDTO MovimientoTesoreria{
            get {return _movimientoTesoreria;}
            set{_movimientoTesoreria = value;
            RaisePropertyChange("MovimientoTesoreria");}
        }
        public ChequeraTesoreria Chequera{
            get {return _chequera;}
            set{_chequera = value;
            RaisePropertyChange("Chequera");}
        }
        public int FolioCheque{
            get {return _folioCheque;}
            set{_folioCheque = value;
            RaisePropertyChange("FolioCheque");}
        }
        public CuentaTesoreriaNivel CuentaTesoreria{
            get {return _cuentaTesoreria;}
            set{_cuentaTesoreria = value;
            RaisePropertyChange("CuentaTesoreria");}
        }
        public string IngresoEgreso{
            get {return _ingresoEgreso;}
            set{_ingresoEgreso = value;
            RaisePropertyChange("IngresoEgreso");}
        }
        public decimal Importe{
            get 
            {
                // Without a concept, Importe is just the last value stored through its setter.
                if (ConceptoIngresoEgreso == null)
                {
                    return _importe;
                }

                // A Clave above 100 selects the egreso amount, and 100 or below the ingreso
                // amount. With ImporteEgreso 80, ImporteIngreso 0 and Clave 120, Importe reads 80.
                // With Clave 5 it reads 0.
                if (ConceptoIngresoEgreso.Clave > 100)
                {
                    // The backing field is refreshed during the read without raising "Importe".
                    // Bindings learn of the new value only when they read again.
                    _importe = ImporteEgreso;
                }
                else
                {
                    _importe = ImporteIngreso;
                }

                return _importe;
            }
            // A value set here while a concept is present is replaced on the next read. Setting
            // ImporteEgreso or ImporteIngreso is the way to change what Importe returns.
            set{_importe = value;
            RaisePropertyChange("Importe");}
        }
        public DateTime? FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set
            {
                _fechaVencimiento = value;
                RaisePropertyChange("FechaVencimiento");
            }
        }
        public string FechaVencimientoRender {
            get {
                // Returns an empty string when no due date is set. Otherwise it uses the current
                // culture's short date pattern.
                if (this.FechaVencimiento == null) { return ""; }
                return this.FechaVencimiento.Value.ToShortDateString();
            }
        }
        public ConceptoIngresoEgresoTesoreria ConceptoIngresoEgreso
        {
            get { return _conceptoIngresoEgreso; }
            set
            {
                _conceptoIngresoEgreso = value;
                RaisePropertyChange("ConceptoIngresoEgreso");
            }
        }
        public string DocuSerie
        {
            get { return _docuSerie; }
            set
            {
                _docuSerie = value;
                RaisePropertyChange("DocuSerie");
            }
        }
        public long DocuNumero
        {
            get { return _docuNumero; }
            set
            {
                _docuNumero = value;
                RaisePropertyChange("DocuNumero");
            }
        }

        public Cheque Cheque
        {
            get { return _cheque; }
            set {
                _cheque = value;
                RaisePropertyChange("Cheque");
            }
        }

        public decimal ImporteAbonado
        {
            get { return _importeAbonado; }
            set { _importeAbonado = value; RaisePropertyChange("ImporteAbonado"); }
        }

    }

}
