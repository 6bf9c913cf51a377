/*
 * Holds one row for a list of documents with a remaining balance: the document itself (Serie,
 * Folio, Fecha, Total, Saldo), the ImporteAplicar and PorcentajeAplicar to apply from it, and the
 * related purchase's currency and tax breakdown. Each settable property stores its value in a
 * private field and then passes its own name to RaisePropertyChange from the PropertyChange base.
 * The *Render properties and SerieFolio build text from those fields on every read and keep
 * nothing of their own. ListaAnticiposConSaldoCXP is an ObservableCollection of these rows and
 * adds nothing to it.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Each setter passes its own property name as a string literal, so renaming a property means
    /// changing the literal in its setter as well.
    /// </summary>
    public class AnticiposConSaldoCXP : PropertyChange
    {
        #region Variables Miembro
        /// <summary>
        /// Backing fields. Some Render properties read these fields directly (_saldo,
        /// _importeAplicar, _porcentajeAplicar, _polizaFecha) instead of going through the public
        /// property.
        /// </summary>
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaDeCuentaPorPagar _cxp;
        private ConceptoCargoAbonoCuentaPorPagar _concepto;
        private string _serie;
        private long _folio;
        private decimal _total;
        private decimal _saldo;
        /// <summary>
        /// proveedor is the one field here without a leading underscore; the Proveedor property
        /// reads and writes it.
        /// </summary>
        private ProveedorDTO proveedor;
        /// <summary>
        /// Fecha is a non-nullable DateTime, so until it is set it holds DateTime's default value,
        /// and FechaRender formats that value instead of returning an empty string. PolizaFecha is
        /// nullable and is handled differently.
        /// </summary>
        private System.DateTime _fecha;
        private decimal _importeAplicar;
        private decimal _porcentajeAplicar;
        private Compra _compra;
        private Moneda _moneda;
        private decimal _tipoCambio;
        private decimal _subtotal;
        private decimal _subtotalGrabado;
        private decimal _ivaGrabado;
        private decimal _ivaRetenido;
        private decimal _isrRetenido;
        private decimal _subtotalTasa0;
        private decimal _subtotalExento;
        private decimal _ieps;
        private string _formaPago;
        private string _poliza;
        private DateTime? _polizaFecha;
        #endregion Variables Miembro

        #region Propiedades Publicas

        public string FormaPago
        {
            get { return _formaPago; }
            set
            {
                _formaPago = value;
                this.RaisePropertyChange("FormaPago");
            }
        }

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                this.RaisePropertyChange("Empresa");
            }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                this.RaisePropertyChange("Sucursal");
            }
        }
        public ProveedorDTO Proveedor
        {
            get { return proveedor; }
            set
            {
                proveedor = value;
                this.RaisePropertyChange("Proveedor");
            }
        }
        public CuentaDeCuentaPorPagar Cxp
        {
            get { return _cxp; }
            set
            {
                _cxp = value;
                this.RaisePropertyChange("Cxp");
            }
        }
        public ConceptoCargoAbonoCuentaPorPagar Concepto
        {
            get { return _concepto; }
            set
            {
                _concepto = value;
                this.RaisePropertyChange("Concepto");
            }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                this.RaisePropertyChange("Fecha");
            }
        }
               
        public String Serie
        {
            get { return _serie; }
            set
            {
                _serie = value;
                this.RaisePropertyChange("Serie");
            }
        }
        public long Folio
        {
            get { return _folio; }
            set
            {
                _folio = value;
                this.RaisePropertyChange("Folio");
            }
        }
        /// <summary>
        /// Joins Serie and Folio with no separator, so Serie "A" and Folio 120 give "A120". Because
        /// concatenation treats a null Serie as empty, a null Serie gives just "120". There is no
        /// setter, and the text is rebuilt on every read.
        /// </summary>
        public String SerieFolio
        {
            get { return this.Serie + this.Folio; }

        }
        /// <summary>
        /// ImporteAplicar and PorcentajeAplicar are stored independently. Nothing in this class
        /// derives one from the other or compares either with Saldo or Total.
        /// </summary>
        public decimal PorcentajeAplicar
        {
            get { return _porcentajeAplicar; }
            set
            {
                _porcentajeAplicar = value;
                this.RaisePropertyChange("PorcentajeAplicar");
            }
        }
        public decimal ImporteAplicar
        {
            get { return _importeAplicar; }
            set
            {
                _importeAplicar = value;
                this.RaisePropertyChange("ImporteAplicar");
            }
        }
        /// <summary>
        /// Total and Saldo are separate stored values, and this class does not enforce any relation
        /// between them.
        /// </summary>
        public decimal Total
        {
            get { return _total; }
            set
            {
                _total = value;
                this.RaisePropertyChange("Total");
            }
        }
        /// <summary>
        /// Formats Total with group separators and exactly two decimals, so 1234.5 becomes
        /// "1,234.50" under a culture with comma grouping and point decimals. The empty setter
        /// makes any assignment do nothing.
        /// </summary>
        public string TotalRender
        {
            get { return Total.ToString("#,##0.00"); }
            set { }
        }
        /// <summary>
        /// Uses the custom format dd/MM/yyyy, in which each "/" is replaced by the current
        /// culture's date separator.
        /// </summary>
        public string FechaRender
        {
            get { return Fecha.ToString("dd/MM/yyyy"); }
            set { }
        }
        public decimal Saldo
        {
            get { return _saldo; }
            set
            {
                _saldo = value;
                this.RaisePropertyChange("Saldo");
            }
        }
        /// <summary>
        /// Reads _saldo directly and applies the same two-decimal grouped format as TotalRender.
        /// </summary>
        public string SaldoRender
        {
            get { return _saldo.ToString("#,##0.00"); }
            set { }
        }
        public string ImporteAplicarRender
        {
            get { return _importeAplicar.ToString("#,##0.00"); }
            set { }
        }
        /// <summary>
        /// Shows the percentage as a plain number, with no scaling and no % sign, so 12.5 becomes
        /// "12.50".
        /// </summary>
        public string PorcentajeAplicarRender
        {
            get { return _porcentajeAplicar.ToString("#,##0.00"); }
            set { }
        }

        public Compra Compra
        {
            get { return _compra; }
            set
            {
                _compra = value;
                this.RaisePropertyChange("Compra");
            }
        }

        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                this.RaisePropertyChange("Moneda");
            }
        }

        /// <summary>
        /// TipoCambio is stored alongside Moneda, but no amount in this class is converted with it.
        /// </summary>
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set
            {
                _tipoCambio = value;
                this.RaisePropertyChange("TipoCambio");
            }
        }

        /// <summary>
        /// Subtotal and the tax fields that follow are plain stored values. This class never sums
        /// them or checks them against Total.
        /// </summary>
        public decimal Subtotal
        {
            get { return _subtotal; }
            set
            {
                _subtotal = value;
                this.RaisePropertyChange("Subtotal");
            }
        }

        public decimal SubtotalGrabado
        {
            get { return _subtotalGrabado; }
            set
            {
                _subtotalGrabado = value;
                this.RaisePropertyChange("SubtotalGrabado");
            }
        }

        public decimal IvaGrabado
        {
            get { return _ivaGrabado; }
            set
            {
                _ivaGrabado = value;
                this.RaisePropertyChange("IvaGrabado");
            }
        }

        public decimal IvaRetenido
        {
            get { return _ivaRetenido; }
            set
            {
                _ivaRetenido = value;
                this.RaisePropertyChange("IvaRetenido");
            }
        }

        public decimal IsrRetenido
        {
            get { return _isrRetenido; }
            set
            {
                _isrRetenido = value;
                this.RaisePropertyChange("IsrRetenido");
            }
        }

        public decimal SubtotalTasa0
        {
            get { return _subtotalTasa0; }
            set
            {
                _subtotalTasa0 = value;
                this.RaisePropertyChange("SubtotalTasa0");
            }
        }

        public decimal SubtotalExento
        {
            get { return _subtotalExento; }
            set
            {
                _subtotalExento = value;
                this.RaisePropertyChange("SubtotalExento");
            }
        }

        public decimal Ieps
        {
            get { return _ieps; }
            set
            {
                _ieps = value;
                this.RaisePropertyChange("Ieps");
            }
        }

        public string Poliza
        {
            get { return _poliza; }
            set
            {
                _poliza = value;
                this.RaisePropertyChange("Poliza");
            }
        }

        public DateTime? PolizaFecha
        {
            get { return _polizaFecha; }
            set
            {
                _polizaFecha = value;
                this.RaisePropertyChange("PolizaFecha");
            }
        }

        /// <summary>
        /// Returns an empty string when no date is set. Otherwise it formats the date as dd/MM/yy,
        /// a two-digit year, unlike the four-digit year in FechaRender.
        /// </summary>
        public string PolizaFechaRender
        {
            get
            {
                String fecha = "";

                if (_polizaFecha.HasValue)
                {
                    fecha = _polizaFecha.Value.ToString("dd/MM/yy");
                }

                return fecha;
            }
            set { }
        }
        #endregion
    }

    /// <summary>
    /// An ObservableCollection of AnticiposConSaldoCXP rows with only a parameterless constructor.
    /// </summary>
    public class ListaAnticiposConSaldoCXP : ObservableCollection<AnticiposConSaldoCXP>
    {
        public ListaAnticiposConSaldoCXP()
        { }
    }

}
