/*
 * Holds report parameters as bindable values: a report name, an optional date, the int options
 * Ordenado1, Ordenado2 and TipoMovimiento, the SaltoEmpresaSucursal flag, and company, branch,
 * client, supplier, series and folio text. Each setter writes its field and then calls the
 * inherited RaisePropertyChange with the property name as a literal string, once per assignment
 * even when the value is unchanged. Nothing is validated, trimmed or converted. A new instance
 * starts with null strings, a null date, zeros and false.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptComprobantesProntoPago : PropertyChange
    {
        #region Propiedades

        private string _nombreReporte;
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;

                this.RaisePropertyChange("NombreReporte");
            }
        }

        /// <summary>
        /// Null is a valid state here and is passed on as it is; a new instance starts with it.
        /// </summary>
        private DateTime? _fecha;
        public DateTime? Fecha
        {
            get { return (_fecha); }
            set
            {
                _fecha = value;

                this.RaisePropertyChange("Fecha");
            }
        }

        /// <summary>
        /// No range or meaning is checked; Ordenado1 and Ordenado2 accept any int, and the two may
        /// hold the same value.
        /// </summary>
        private int _ordenado1;
        public int Ordenado1
        {
            get { return _ordenado1; }
            set
            {
                _ordenado1 = value;

                this.RaisePropertyChange("Ordenado1");
            }
        }

        private int _ordenado2;
        public int Ordenado2
        {
            get { return _ordenado2; }
            set
            {
                _ordenado2 = value;

                this.RaisePropertyChange("Ordenado2");
            }
        }

        private bool _saltoEmpresaSucursal;
        public bool SaltoEmpresaSucursal
        {
            get { return _saltoEmpresaSucursal; }
            set
            {
                _saltoEmpresaSucursal = value;

                this.RaisePropertyChange("SaltoEmpresaSucursal");
            }
        }

        private string _empresa;
        public string Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;

                this.RaisePropertyChange("Empresa");
            }
        }

        private string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;

                this.RaisePropertyChange("Sucursal");
            }
        }

        private string _cliente;
        public string Cliente
        {
            get { return _cliente; }
            set
            {
                _cliente = value;

                this.RaisePropertyChange("Cliente");
            }
        }

        private string _proveedor;
        public string Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;

                this.RaisePropertyChange("Proveedor");
            }
        }

        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set
            {
                _serie = value;

                this.RaisePropertyChange("Serie");
            }
        }

        /// <summary>
        /// The folio is text here, so leading zeros or letters are kept as entered, and no numeric
        /// comparison applies.
        /// </summary>
        private string _folio;
        public string Folio
        {
            get { return _folio; }
            set
            {
                _folio = value;

                this.RaisePropertyChange("Folio");
            }
        }

        /// <summary>
        /// Starts at 0 on a new instance, and any int is accepted.
        /// </summary>
        private int _tipoMovimiento;
        public int TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set
            {
                _tipoMovimiento = value;

                this.RaisePropertyChange("TipoMovimiento");
            }
        }
        #endregion
    }
}
