/*
 * Holds data shared by other models: a comment, nullable Alta, Cambio and Baja dates, and a
 * UsuarioDTO reference. Each date has a Render property that turns it into a day/month/year
 * string, or an empty string when unset. InfoFormatoReporte joins the three dates, the user's
 * padded Clave and Nombre, and the comment into one report line. The constructor starts the object
 * with a UsuarioDTO so that line has a user to read.
 */
using System;
using System.ServiceModel.DomainServices.Client;

namespace SuperADMINISTRADOR.UI.Core
{
    public class InformacionGenerica : PropertyChange
    {
        #region Propiedades
        private string _comentario;
        /// <summary>
        /// Nullable, so an unset date is distinct from DateTime.MinValue. The Render and report
        /// properties map null to an empty string.
        /// </summary>
        private DateTime? _alta;
        private DateTime? _cambio;
        private DateTime? _baja;
        private UsuarioDTO _codigoPersona;


        #endregion
        # region Propiedades Get/Set

        public string Comentario
        {
            get
            {
                return _comentario;
            }
            set
            {
                _comentario = value;

                RaisePropertyChange("Comentario");
            }
        }

        /// <summary>
        /// Read-only view of Alta in a fixed dd/MM/yyyy pattern, computed on each read. The Alta
        /// setter raises only "Alta", never "AltaRender".
        /// </summary>
        public string AltaRender
        {
            get
            {
                if (_alta != null)
                {
                    return _alta.Value.ToString("dd/MM/yyyy");
                }
                return "";
            }
        }

        public string CambioRender
        {
            get
            {
                if (_cambio != null)
                {
                    return _cambio.Value.ToString("dd/MM/yyyy");
                }
                return "";
            }
        }

        public string BajaRender
        {
            get
            {
                if (_baja != null)
                {
                    return _baja.Value.ToString("dd/MM/yyyy");
                }
                return "";
            }
        }

        public DateTime? Alta
        {
            get
            {
                return _alta;
            }
            set
            {
                _alta = value;

                RaisePropertyChange("Alta");
            }
        }
        public DateTime? Cambio
        {
            get
            {
                return _cambio;
            }
            set
            {
                _cambio = value;

                RaisePropertyChange("Cambio");
            }
        }
        public DateTime? Baja
        {
            get
            {
                return _baja;
            }
            set
            {
                _baja = value;

                RaisePropertyChange("Baja");
            }
        }

        public UsuarioDTO CodigoPersona
        {
            get
            {
                return _codigoPersona;
            }
            set
            {
                _codigoPersona = value;

                RaisePropertyChange("CodigoPersona");
            }
        }

        /// <summary>
        /// Builds the line from the public properties and separates the five parts with two spaces
        /// even when a part is empty, so blank parts leave runs of spaces. The dates here use
        /// ToShortDateString, which follows the current culture's short pattern, not the fixed
        /// dd/MM/yyyy of the Render properties.
        /// </summary>
        public String InfoFormatoReporte
        {
            get
            {
                string fechaAlta = Alta != null ? Alta.Value.ToShortDateString() : "";
                string fechaCambio = Cambio != null ? Cambio.Value.ToShortDateString() : "";
                string fechaBaja = Baja != null ? Baja.Value.ToShortDateString() : "";
                // For a numeric Clave, the 000000# format pads to at least seven digits: Clave 42
                // with Nombre ABC yields 0000042=ABC. A period is appended only when Comentario is
                // null.
                string idPersona = CodigoPersona != null ? string.Format("{0:000000#}", CodigoPersona.Clave) + "=" + CodigoPersona.Nombre + (Comentario != null ? "" : ".") : "";
                // Null and empty comments both become an empty string.
                string Comentarios = Comentario != null && Comentario.Length > 0 ? Comentario : "";

                // A Clave of 0 blanks the whole user part, dropping the padded number, the name
                // and any trailing period.
                if (CodigoPersona != null)
                {
                    if (CodigoPersona.Clave.Equals(0))
                    {
                        idPersona = string.Empty;
                    }
                }
                return fechaAlta + "  " + fechaCambio + "  " + fechaBaja + "  " + idPersona + "  " + Comentarios;

            }
            // The setter discards its value, and the getter rebuilds the string on every read.
            set { }
        }


        #endregion
        /// <summary>
        /// On a new instance CodigoPersona is null, so this branch runs and the object starts with
        /// a new UsuarioDTO. RaisePropertyChange("CodigoPersona") is therefore called from inside
        /// the constructor.
        /// </summary>
        public InformacionGenerica()
        {
            if (CodigoPersona == null)
            {
                CodigoPersona = new UsuarioDTO();
            }
        }
    }
}
