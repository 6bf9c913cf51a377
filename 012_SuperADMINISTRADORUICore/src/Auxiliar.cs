/*
 * Represents one line of an account ledger listing and provides an observable list of such lines.
 * A line carries charge and credit amounts, dates, references and document keys, plus render
 * properties that prepare text and an icon path for display. All properties are plain fields
 * without change notifications. PDFRender reads EsCXP and CargoAbono together to decide which
 * lines get a PDF icon.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Auxiliar
    {
        private long _idMovimientoDetalle;
        public long IdMovimientoDetalle
        {
            get { return _idMovimientoDetalle; }
            set { _idMovimientoDetalle = value; }
        }

        /// <summary>
        /// Selects which CargoAbono value earns a PDF icon in PDFRender: "A" when true, "C" when
        /// false.
        /// </summary>
        private bool _esCXP;
        public bool EsCXP
        {
            get { return _esCXP; }
            set { _esCXP = value; }
        }

        /// <summary>
        /// SaldoAnterior and ImporteMovimiento are stored as given; this class computes no balance
        /// from the charge and credit amounts.
        /// </summary>
        private decimal _saldoAnterior;
        public decimal SaldoAnterior
        {
            get { return _saldoAnterior; }
            set { _saldoAnterior = value; }
        }

        private String _claveCuenta;
        public String ClaveCuenta
        {
            get { return _claveCuenta; }
            set { _claveCuenta = value; }
        }

        private String _nombreCuenta;
        public String NombreCuenta
        {
            get { return _nombreCuenta; }
            set { _nombreCuenta = value; }
        }

        private String _cuenta;
        public String Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }

        private String _concepto;
        public String Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        private String _claveConcepto;
        public String ClaveConcepto
        {
            get { return _claveConcepto; }
            set { _claveConcepto = value; }
        }

        private String _nombreConcepto;
        public String NombreConcepto
        {
            get { return _nombreConcepto; }
            set { _nombreConcepto = value; }
        }

        private DateTime _fechaEmision;
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }
        /// <summary>
        /// Six digits, day then month then two-digit year, with no separators. An unassigned
        /// FechaEmision still renders six digits rather than an empty string, since DateTime cannot
        /// be null.
        /// </summary>
        public String FechaEmisionRender
        {
            get
            {
                return FechaEmision.ToString("ddMMyy");
            }
        }

        private String _serieFolio;
        public String SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        private String _serieFolioAfecta;
        public String SerieFolioAfecta
        {
            get { return _serieFolioAfecta; }
            set { _serieFolioAfecta = value; }
        }

        private String _automatico;
        public String Automatico
        {
            get { return _automatico; }
            set { _automatico = value; }
        }

        private String _cargoAbono;
        public String CargoAbono
        {
            get { return _cargoAbono; }
            set { _cargoAbono = value; }
        }

        private DateTime _fechaVencimiento;
        public DateTime FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; }
        }
        /// <summary>
        /// Same ddMMyy text for the due date, with the same behaviour when unassigned.
        /// </summary>
        public String FechaVencimientoRender
        {
            get
            {
                return FechaVencimiento.ToString("ddMMyy");
            }
        }

        private decimal _importeCargo;
        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }
        /// <summary>
        /// Formats the charge with group separators and two decimals, so 1234.5 gives "1,234.50"
        /// under a comma-and-dot culture. Zero gives an empty string, so an empty side of the line
        /// shows blank.
        /// </summary>
        public String ImporteCargoRender
        {
            get {
                if ((ImporteCargo != 0)) {
                    return ImporteCargo.ToString("#,##0.00");
                }
                return "";
            }
        }

        private decimal _importeAbono;
        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }
        /// <summary>
        /// Same rule as ImporteCargoRender for the credit amount; a negative value keeps its minus
        /// sign, so -75 gives "-75.00".
        /// </summary>
        public String ImporteAbonoRender
        {
            get
            {
                if ((ImporteAbono != 0))
                {
                    return ImporteAbono.ToString("#,##0.00");
                }
                return "";
            }
        }

        private decimal _importeMovimiento;
        public decimal ImporteMovimiento
        {
            get { return _importeMovimiento; }
            set { _importeMovimiento = value; }
        }

        private String _referencia;
        public String Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        private String _facturaProveedor;
        public String FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }

        private String _poliza;
        public String Poliza
        {
            get { return _poliza; }
            set { _poliza = value; }
        }

        private long idCheque;
        public long IdCheque
        {
            get { return idCheque; }
            set { idCheque = value; }
        }
        /// <summary>
        /// Returns the PDF icon path or an empty string. EsCXP true with "A" gives the icon, and
        /// EsCXP true with "C" gives "". EsCXP false with "C" gives the icon. Any other value,
        /// including null or a lowercase "c", gives "", because == is an exact, case-sensitive
        /// comparison.
        /// </summary>
        public String PDFRender
        {
            get {
                if (EsCXP)
                {
                    if (CargoAbono == "A")
                    {
                        return "Content/Imagenes/pdf.png";
                    }
                    else
                    {
                        return "";
                    }
                }
                else if (this.CargoAbono == "C") {
                    return "Content/Imagenes/pdf.png";
                }
                return "";
            }
        }
    }

    public class ListaAuxiliar : ObservableCollection<Auxiliar>
    {

    }
}
