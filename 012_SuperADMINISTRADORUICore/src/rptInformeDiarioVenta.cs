 /*
  * Holds the filters for a daily sales report: a report name, a date range, company and branch
  * ids, a comprobante type, a size, and series, folio, supplier and currency text. Each setter
  * stores its value and then calls the inherited RaisePropertyChange, so every edit from a bound
  * form is reported.
  */
 #region

using System;

#endregion

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptInformeDiarioVenta : PropertyChange {
        private int _empresa;
        private int _sucursal;
        private int _tipoComprobante;
        private string _nombreReporte;
        /// <summary>
        /// Both ends of the range start at DateTime.MinValue; nothing here checks that FechaInicio
        /// comes before FechaFin or strips the time part.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private string _serie;
        /// <summary>
        /// Folio is a string rather than a number, so it holds whatever text the form supplies,
        /// including null.
        /// </summary>
        private string _folio;
        private string _proveedor;
        private string _moneda;
        /// <summary>
        /// Tamano is an unbounded int that starts at 0; no allowed range is enforced here.
        /// </summary>
        private int _tamano;

        public string NombreReporte {
            get { return _nombreReporte; }
            set {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }

        public DateTime FechaInicio {
            get { return _fechaInicio; }
            set {
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }

        public DateTime FechaFin {
            get { return _fechaFin; }
            set {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }

        public int Empresa {
            get { return _empresa; }
            set {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public int Sucursal {
            get { return _sucursal; }
            set {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public int TipoComprobanteVenta {
            get { return _tipoComprobante; }
            set {
                _tipoComprobante = value;
                RaisePropertyChange("TipoComprobante");
            }
        }

        public int Tamano {
            get { return _tamano; }
            set {
                _tamano = value;
                RaisePropertyChange("Tamano");
            }
        }

        public string Serie {
            get { return _serie; }
            set {
                _serie = value;
                RaisePropertyChange("Serie");
            }
        }
        public string Folio {
            get { return _folio; }
            set {
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }
        public string Proveedor {
            get { return _proveedor; }
            set {
                _proveedor= value;
                RaisePropertyChange("Proveedor");
            }
        }
        public string Moneda {
            get { return _moneda; }
            set {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }
    }
}
