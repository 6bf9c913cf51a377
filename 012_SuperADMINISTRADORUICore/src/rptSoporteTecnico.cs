 /*
  * Holds the filters for a technical-support report: a title, a date range, company and branch as
  * text, who attended, who requested and a numeric state. Each setter stores its value and then
  * calls the inherited RaisePropertyChange with the property name.
  */
 #region

using System;

#endregion

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptSoporteTecnico : PropertyChange {
        private string _titulo;
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Company and branch are text here, not the integer ids used by the other report filters.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private string _atendio;
        private string _solicito;
        /// <summary>
        /// Estado is a plain int that starts at 0; this class defines no set of allowed values.
        /// </summary>
        private int _estado;

        public string Titulo {
            get { return _titulo; }
            set {
                _titulo = value;
                RaisePropertyChange("Titulo");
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

        public string Empresa {
            get { return _empresa; }
            set {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public string Sucursal {
            get { return _sucursal; }
            set {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public string Atendio {
            get { return _atendio; }
            set {
                _atendio = value;
                RaisePropertyChange("Atendio");
            }
        }

        public string Solicito {
            get { return _solicito; }
            set {
                _solicito = value;
                RaisePropertyChange("Solicito");
            }
        }

        public int Estado {
            get { return _estado; }
            set {
                _estado = value;
                RaisePropertyChange("Estado");
            }
        }
    }
}
