/*
 * Holds postal addresses in two shapes. Direccion keeps free-text parts (street, numbers, colony,
 * city, municipality, state and country names, postal code), nullable Pais and Estado ids, contact
 * fields, a name and an Rfc. It builds four read-only display strings from them on each read.
 * DireccionSAT keeps the same kind of address as pairs of Clave and Nombre strings for country,
 * state, city, municipality and colony, with no derived members. Every setter in both classes
 * stores its value and calls RaisePropertyChange with the property's name.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Direccion : PropertyChange
    {
        private int _id;
        /// <summary>
        /// Numeric ids are kept alongside PaisNombre and EstadoNombre; nothing in this class ties
        /// an id to its name.
        /// </summary>
        private int? _pais;
        private String _paisNombre;
        private String _paisNombreCorto;        
        private String _codigoPostal;
        private String _calle;
        private String _colonia;
        private String _ciudad;
        private String _municipio;
        private int? _estado;
        private String _estadoNombre; 
        private String _entreCalle;
        private String _telefono;
        /// <summary>
        /// Stored as a plain string; only ReferenciaFormatoReporte and DireccionUI read it.
        /// </summary>
        private String _internet; 
        private String _numeroInterior;
        private String _numeroExterior;
        private string _rfc;
        private string _nombre;

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public int? Pais
        {
            get { return _pais; }
            set { _pais = value; RaisePropertyChange("Pais"); }
        }

        public String PaisNombre
        {
            get { return _paisNombre; }
            set { _paisNombre = value; RaisePropertyChange("PaisNombre"); }
        }

        public String PaisNombreCorto
        {
            get { return _paisNombreCorto; }
            set { _paisNombreCorto = value; RaisePropertyChange("PaisNombreCorto"); }
        }

        public String CodigoPostal
        {
            get { return _codigoPostal; }
            set { _codigoPostal = value; RaisePropertyChange("CodigoPostal"); }
        }

        public String Calle
        {
            get { return _calle; }
            set { _calle = value; RaisePropertyChange("Calle"); }
        }

        public String Colonia
        {
            get { return _colonia; }
            set { _colonia = value; RaisePropertyChange("Colonia"); }
        }

        public String Ciudad
        {
            get { return _ciudad; }
            set { _ciudad = value; RaisePropertyChange("Ciudad"); }
        }

        public String Municipio
        {
            get { return _municipio; }
            set { _municipio = value; RaisePropertyChange("Municipio"); }
        }

        public int? Estado
        {
            get { return _estado; }
            set { _estado = value; RaisePropertyChange("Estado"); }
        }

        public String EstadoNombre
        {
            get { return _estadoNombre; }
            set { _estadoNombre = value; RaisePropertyChange("EstadoNombre"); }
        }

        public String EntreCalle
        {
            get { return _entreCalle; }
            set { _entreCalle = value; RaisePropertyChange("EntreCalle"); }
        }

        public String Telefono
        {
            get { return _telefono; }
            set { _telefono = value; RaisePropertyChange("Telefono"); }
        }

        public String Internet
        {
            get { return _internet; }
            set { _internet = value; RaisePropertyChange("Internet"); }
        }

        public String NumeroInterior
        {
            get { return _numeroInterior; }
            set { _numeroInterior = value; RaisePropertyChange("NumeroInterior"); }
        }

        public String NumeroExterior
        {
            get { return _numeroExterior; }
            set { _numeroExterior = value; RaisePropertyChange("NumeroExterior"); }
        }

        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        public String Rfc
        {
            get { return _rfc; }
            set { _rfc = value; RaisePropertyChange("Rfc"); }
        }

        /// <summary>
        /// Builds the report line from seven parts joined by two spaces: street, street number,
        /// colony, city, municipality, state and postal code. Empty parts keep their separators, so
        /// gaps widen rather than collapse. Changing any source property raises only that
        /// property's own name.
        /// </summary>
        public string DireccionFormatoReporte
        {
            get
            {
                // Null and empty street, numbers, colony and city all normalise to "". Municipio
                // is only mapped when it is empty, so a null Municipio stays null and concatenates
                // as nothing.
                string calle = this.Calle != null && this.Calle != "" ? this.Calle : "";
                string numeroExterior = this.NumeroExterior != null && this.NumeroExterior != "" ? this.NumeroExterior : "";
                string numeroInterior = this.NumeroInterior != null && this.NumeroInterior != "" ? this.NumeroInterior : "";
                string colonia = this.Colonia != null && this.Colonia != "" ? this.Colonia : "";
                string localidad = this.Ciudad != null && this.Ciudad != "" ? this.Ciudad : "";
                string municipio = this.Municipio != "" ? this.Municipio : "";

                // Drops the municipality when it repeats the city, so a place whose city and
                // municipality are both "C" prints "C" once. Two empty values also match here,
                // which changes nothing.
                if (localidad == municipio) {
                    municipio = "";
                }

                // EstadoNombre is only checked for null; an empty name yields "" either way.
                string estado = this.EstadoNombre != null ? this.EstadoNombre : "";
                // A null postal code gives no label, but an empty one still gives "C.P. " with
                // nothing after it.
                string codigopostal = this.CodigoPostal != null ? "C.P. " + CodigoPostal : "";

                string calleNumero = "";
                // The interior number is printed only after an exterior one. "10" and "2" give "10
                // 2", "10" alone gives "10", and "2" alone is dropped entirely.
                if (numeroExterior != "" && numeroInterior == "")
                {
                    calleNumero = numeroExterior;
                }
                else if (numeroExterior != "" && numeroInterior != "")
                {
                    calleNumero = numeroExterior + "  " + numeroInterior;
                }

                // Example: Calle "A", NumeroExterior "10", Colonia "B", Ciudad and Municipio "C",
                // EstadoNombre "D" and CodigoPostal "123" give "A  10  B  C    D  C.P. 123". The
                // blanked municipality leaves four spaces.
                return calle + "  " + calleNumero + "  " + (colonia != "" ? colonia : "") + "  " + (localidad != "" ? localidad : "") +
                    "  " + (municipio != "" ? municipio : "") + "  " + (estado != "" ? estado : "") + "  " + (codigopostal);

            }
            // Assignments are discarded; the text is always rebuilt from the parts.
            set
            {
            }
        }

        /// <summary>
        /// Follows the same rules as DireccionFormatoReporte, with the country name inserted
        /// between state and postal code, giving eight parts.
        /// </summary>
        public string DireccionFormatoReporteSilver
        {
            get
            {
                string calle = this.Calle != null && this.Calle != "" ? this.Calle : "";
                string numeroExterior = this.NumeroExterior != null && this.NumeroExterior != "" ? this.NumeroExterior : "";
                string numeroInterior = this.NumeroInterior != null && this.NumeroInterior != "" ? this.NumeroInterior : "";
                string colonia = this.Colonia != null && this.Colonia != "" ? this.Colonia : "";
                string localidad = this.Ciudad != null && this.Ciudad != "" ? this.Ciudad : "";
                string municipio = this.Municipio != "" ? this.Municipio : "";

                if (localidad == municipio) {
                    municipio = "";
                }

                string estado = this.EstadoNombre != null ? this.EstadoNombre : "";
                string codigopostal = this.CodigoPostal != null ? "C.P. " + CodigoPostal : "";
                // Reads PaisNombre, not PaisNombreCorto, and a null name passes through and
                // concatenates as nothing. With PaisNombre "E", the earlier example becomes "A  10
                // B  C    D  E  C.P. 123".
                string paisCorto = PaisNombre != "" ? PaisNombre : "";

                string calleNumero = "";
                if (numeroExterior != "" && numeroInterior == "")
                {
                    calleNumero = numeroExterior;
                }
                else if (numeroExterior != "" && numeroInterior != "")
                {
                    calleNumero = numeroExterior + "  " + numeroInterior;
                }

                // Every part is concatenated directly here, since each was already reduced to its
                // own value or "" above.
                return calle + "  " + calleNumero + "  " + (colonia) + "  " + (localidad) +
                    "  " + (municipio) + "  " + (estado) + "  " + (paisCorto) + "  " + (codigopostal);
            }
            set
            {
            }
        }

        /// <summary>
        /// Joins cross streets, phone and Internet with two spaces each, turning null or empty
        /// parts into "". With all three empty, the result is four spaces.
        /// </summary>
        public string ReferenciaFormatoReporte
        {
            get
            {
                string entreCalle = this.EntreCalle != null && this.EntreCalle != "" ? this.EntreCalle : "";
                string telefono = this.Telefono != null && this.Telefono != "" ? this.Telefono : "";
                string internet = this.Internet != null && this.Internet != "" ? this.Internet : "";                

                return entreCalle + "  " + telefono + "  " + internet;
            }
            set
            {
            }
        }

        /// <summary>
        /// Lists twelve parts joined by two spaces, in this order: country, postal code, street,
        /// exterior and interior numbers, colony, city, municipality, state, cross streets, phone
        /// and Internet. Unlike the report formats, it has no "C.P. " label, no
        /// city-and-municipality de-duplication and no exterior-number rule.
        /// </summary>
        public string DireccionUI
        {
            get
            {
                // Each test returns the value unchanged whether it is empty or not, so parts reach
                // the concatenation as stored and a null part contributes nothing.
                string paisrender = this.PaisNombre != "" ? this.PaisNombre : "";
                string codigopostalrender = this.CodigoPostal != "" ? this.CodigoPostal : "";
                string callerender = this.Calle != "" ? this.Calle : "";
                string numeroExteriorRender = this.NumeroExterior != "" ? this.NumeroExterior : "";
                string numeroInteriorRender = this.NumeroInterior != "" ? this.NumeroInterior : "";
                string coloniaRender = this.Colonia != "" ? this.Colonia : "";
                string localidadRender = this.Ciudad != "" ? this.Ciudad : "";
                string municipioRender = this.Municipio != "" ? this.Municipio : "";
                string estadoRender = this.EstadoNombre != "" ? this.EstadoNombre : "";

                string entreCalleRender = this.EntreCalle != "" ? this.EntreCalle : "";
                string telefonoRender = this.Telefono != "" ? this.Telefono : "";
                string internetRender = this.Internet != "" ? this.Internet : "";

                // With only CodigoPostal "123" set and every other string empty, the result is two
                // spaces, then "123", then twenty more spaces.
                return paisrender + "  " + codigopostalrender + "  " + callerender + "  " + numeroExteriorRender + "  " + numeroInteriorRender + "  " + coloniaRender + "  " +
                    localidadRender + "  " + municipioRender + "  " + estadoRender + "  " + entreCalleRender + "  " + telefonoRender + "  " + internetRender;
            }
            set
            {
            }
        }
    }

    /// <summary>
    /// Address in key-and-name form: country, state, city, municipality and colony each have a
    /// Clave and a Nombre string. These are stored independently, with no check that they match.
    /// </summary>
    public class DireccionSAT : PropertyChange
    {

        private int _id;
        private String _clavePais;
        private String _nombrePais;
        private String _claveEstado;
        private String _nombreEstado;
        private String _claveCiudad;
        private String _nombreCiudad;
        private String _claveMunicipio;
        private String _nombreMunicipio;        
        private String _codigoPostal;
        private String _claveColonia;
        private String _nombreColonia;
        private String _calle;
        private String _numeroInterior;
        private String _numeroExterior;

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        public String ClavePais
        {
            get { return _clavePais; }
            set { _clavePais = value; RaisePropertyChange("ClavePais"); }
        }
        public String NombrePais
        {
            get { return _nombrePais; }
            set { _nombrePais = value; RaisePropertyChange("NombrePais"); }
        }
        public String ClaveEstado
        {
            get { return _claveEstado; }
            set { _claveEstado = value; RaisePropertyChange("ClaveEstado"); }
        }
        public String NombreEstado
        {
            get { return _nombreEstado; }
            set { _nombreEstado = value; RaisePropertyChange("NombreEstado"); }
        }
        public String ClaveCiudad
        {
            get { return _claveCiudad; }
            set { _claveCiudad = value; RaisePropertyChange("ClaveCiudad"); }
        }
        public String NombreCiudad
        {
            get { return _nombreCiudad; }
            set { _nombreCiudad = value; RaisePropertyChange("NombreCiudad"); }
        }
        public String ClaveMunicipio
        {
            get { return _claveMunicipio; }
            set { _claveMunicipio = value; RaisePropertyChange("ClaveMunicipio"); }
        }
        public String NombreMunicipio
        {
            get { return _nombreMunicipio; }
            set { _nombreMunicipio = value; RaisePropertyChange("NombreMunicipio"); }
        }
        
        public String CodigoPostal
        {
            get { return _codigoPostal; }
            set { _codigoPostal = value; RaisePropertyChange("CodigoPostal"); }
        }
        public String ClaveColonia
        {
            get { return _claveColonia; }
            set { _claveColonia = value; RaisePropertyChange("ClaveColonia"); }
        }
        public String NombreColonia
        {
            get { return _nombreColonia; }
            set { _nombreColonia = value; RaisePropertyChange("NombreColonia"); }
        }
        public String Calle
        {
            get { return _calle; }
            set { _calle = value; RaisePropertyChange("Calle"); }
        }
        public String NumeroInterior
        {
            get { return _numeroInterior; }
            set { _numeroInterior = value; RaisePropertyChange("NumeroInterior"); }
        }
        public String NumeroExterior
        {
            get { return _numeroExterior; }
            set { _numeroExterior = value; RaisePropertyChange("NumeroExterior"); }
        }

        /// <summary>
        /// Leaves every field at its default: Id is 0 and all strings are null.
        /// </summary>
        public DireccionSAT() { }
    }
}
