/*
 * Carries one record as plain get/set properties over private fields, on top of whatever
 * EntidadBaseImportar provides. The constructor sets four string properties to empty strings,
 * while the other strings start null, numbers start at zero, dates start null and the flag starts
 * false. Only ValorTotal is computed: it sums the two importe amounts on each read and ignores
 * writes, so callers change it through ImporteDeducible and ImporteNoDeducible.
 */
using System;

namespace VelleLio.Infraestructure.Core
{
    public class ActivoFijoImportar : EntidadBaseImportar
    {
        /// <summary>
        /// Integer keys default to 0 until assigned, and nothing here checks their range.
        /// </summary>
        private int _empresaClave;
        private int _sucursalClave;

        private int _clave;

        private string _lineaImpresion;
        private string _lineaImpresionPadre;
        private string _nombre;
        /// <summary>
        /// Plain integers with no range checks; nothing in this class ties NumeroNivel or
        /// UltimoNivel to LineaImpresion or LineaImpresionPadre.
        /// </summary>
        private int _numeroNivel;
        private int _ultimoNivel;

        /// <summary>
        /// Nullable dates start null, and each setter stores null as given, so no default date is
        /// ever filled in here.
        /// </summary>
        private DateTime? _fechaAdquisicion;
        private string _polizaAquisicion;
        private DateTime? _fechaPolizaAdquisicion;
        private DateTime? _fechaBaja;
        private string _polizaBaja;
        private DateTime? _fechaPolizaBaja;

        /// <summary>
        /// Amounts are decimal, so sums such as ValorTotal add exactly without binary rounding;
        /// each starts at 0 until set.
        /// </summary>
        private decimal _importeDeducible;
        private decimal _importeNoDeducible;
        private decimal _depreciacionAnual;
        private decimal _deduccionInmediata;
        private decimal _depreciacionAcumulada;
        /// <summary>
        /// Starts false and is only stored; setting it does not change DepreciacionAcumulada or any
        /// other value here.
        /// </summary>
        private bool _depreciacionAcumuladaManual;

        /// <summary>
        /// These five strings get no default in the constructor, so they stay null until assigned,
        /// unlike the four strings set to empty there.
        /// </summary>
        private string _cuentaCargoGasto;
        private string _cuentaAbonoDepreciacion;
        private string _cuentaCargoActualizada;
        private string _cuentaAbonoActualizada;
        private string _centroICG;

        /// <summary>
        /// Backing fields of a new instance are null, so each check below succeeds and the four
        /// strings become empty, letting callers read them without null tests; assigning null later
        /// is still accepted.
        /// </summary>
        public ActivoFijoImportar()
        {
            if (this.LineaImpresion == null)
            {
                this.LineaImpresion = "";
            }

            if (this.LineaImpresionPadre == null)
            {
                this.LineaImpresionPadre = "";
            }

            if (this.PolizaAquisicion == null)
            {
                this.PolizaAquisicion = "";
            }

            if (this.PolizaBaja == null)
            {
                this.PolizaBaja = "";
            }
        }

        public int EmpresaClave
        {
            get { return this._empresaClave; }
            set { this._empresaClave = value; }
        }

        public int SucursalClave
        {
            get { return this._sucursalClave; }
            set { this._sucursalClave = value; }
        }

        public int Clave
        {
            get { return this._clave; }
            set { this._clave = value; }
        }

        public string LineaImpresion
        {
            get { return this._lineaImpresion; }
            set { this._lineaImpresion = value; }
        }

        public string LineaImpresionPadre
        {
            get { return this._lineaImpresionPadre; }
            set { this._lineaImpresionPadre = value; }
        }

        public string Nombre
        {
            get { return this._nombre; }
            set { this._nombre = value; }
        }

        public int NumeroNivel
        {
            get { return this._numeroNivel; }
            set { this._numeroNivel = value; }
        }

        public int UltimoNivel
        {
            get { return this._ultimoNivel; }
            set { this._ultimoNivel = value; }
        }

        public DateTime? FechaAdquisicion
        {
            get { return this._fechaAdquisicion; }
            set { this._fechaAdquisicion = value; }
        }

        public string PolizaAquisicion
        {
            get { return this._polizaAquisicion; }
            set { this._polizaAquisicion = value; }
        }

        public DateTime? FechaPolizaAdquisicion
        {
            get { return this._fechaPolizaAdquisicion; }
            set { this._fechaPolizaAdquisicion = value; }
        }

        public DateTime? FechaBaja
        {
            get { return this._fechaBaja; }
            set { this._fechaBaja = value; }
        }

        public string PolizaBaja
        {
            get { return this._polizaBaja; }
            set { this._polizaBaja = value; }
        }

        public DateTime? FechaPolizaBaja
        {
            get { return this._fechaPolizaBaja; }
            set { this._fechaPolizaBaja = value; }
        }

        public decimal ImporteDeducible
        {
            get { return this._importeDeducible; }
            set { this._importeDeducible = value; }
        }

        public decimal ImporteNoDeducible
        {
            get { return this._importeNoDeducible; }
            set { this._importeNoDeducible = value; }
        }

        public decimal DepreciacionAnual
        {
            get { return this._depreciacionAnual; }
            set { this._depreciacionAnual = value; }
        }

        public decimal DeduccionInmediata
        {
            get { return this._deduccionInmediata; }
            set { this._deduccionInmediata = value; }
        }

        public decimal DepreciacionAcumulada
        {
            get { return this._depreciacionAcumulada; }
            set { this._depreciacionAcumulada = value; }
        }

        public bool DepreciacionAcumuladaManual
        {
            get { return this._depreciacionAcumuladaManual; }
            set { this._depreciacionAcumuladaManual = value; }
        }

        /// <summary>
        /// Derived on every read and never stored: ImporteDeducible 1000.00 and ImporteNoDeducible
        /// 250.50 give 1250.50.
        /// </summary>
        public decimal ValorTotal
        {
            get { return this.ImporteDeducible + this.ImporteNoDeducible; }
            // Assigned values are discarded; writing ValorTotal = 99 leaves the read value at the
            // sum of the two importe amounts.
            set { }
        }

        public string CuentaCargoGasto
        {
            get { return this._cuentaCargoGasto; }
            set { this._cuentaCargoGasto = value; }
        }

        public string CuentaAbonoDepreciacion
        {
            get { return this._cuentaAbonoDepreciacion; }
            set { this._cuentaAbonoDepreciacion = value; }
        }

        public string CuentaCargoActualizada
        {
            get { return this._cuentaCargoActualizada; }
            set { this._cuentaCargoActualizada = value; }
        }

        public string CuentaAbonoActualizada
        {
            get { return this._cuentaAbonoActualizada; }
            set { this._cuentaAbonoActualizada = value; }
        }

        public string CentroICG
        {
            get { return this._centroICG; }
            set { this._centroICG = value; }
        }
    }
}
