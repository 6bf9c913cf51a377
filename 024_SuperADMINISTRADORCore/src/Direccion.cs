/*
 * Stores a postal address as separate text fields, together with the EntreCalle, Telefono and
 * Internet values, and builds display strings from them. No formatter reads the numeric Pais and
 * Estado values, Id, Rfc, Nombre or PaisNombreCorto; these are only stored.
 * DireccionFormatoReporte gives one comma-separated line, the two Silver properties give runs
 * separated by spaces or &nbsp; entities, the three Referencia properties list EntreCalle,
 * Telefono and Internet, and DireccionUI joins all twelve text fields. Each formatter reads the
 * current field values on every get and caches nothing, so they can be read in any order.
 */
using System;
using System.Text;
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Summary description for Direccion.
    /// </summary>
    /// 

    [DataContractAttribute]
    public class Direccion
    {
        private int _id;
        /// <summary>
        /// Nullable, so an address can have no numeric country value; every formatter in this class
        /// uses PaisNombre instead of this number.
        /// </summary>
        private int? _pais;
        private string _paisNombre;
        private string _paisNombreCorto;
        private string _codigoPostal;
        private string _calle;
        private string _colonia;
        private string _ciudad;
        private string _municipio;
        /// <summary>
        /// Nullable like Pais; the formatters show EstadoNombre and never this number.
        /// </summary>
        private int? _estado;
        private string _estadoNombre;
                 
        private string _entreCalle;
        private string _telefono;
        private string _internet;
        private string _numeroInterior;
        private string _numeroExterior;
        private string _rfc;
        private string _nombre;

        //**********
        //ATRIBUTOS
        //**********
        #region Propiedades

        [DataMemberAttribute]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
            
        [DataMemberAttribute]
        public int? Pais
        {
            get { return _pais; }
            set { _pais = value; }
        }
            
        [DataMemberAttribute]
        public string PaisNombre
        {
            get { return _paisNombre; }
            set { _paisNombre = value; }
        }

        [DataMemberAttribute]
        public string PaisNombreCorto
        {
            get { return _paisNombreCorto; }
            set { _paisNombreCorto = value; }
        }

        [DataMemberAttribute]
        public string CodigoPostal
        {
            get { return _codigoPostal; }
            set { _codigoPostal = value; }
        }

        [DataMemberAttribute]
        public string Calle
        {
            get { return _calle; }
            set { _calle = value; }
        }

        [DataMemberAttribute]
        public string Colonia
        {
            get { return _colonia; }
            set { _colonia = value; }
        }

        [DataMemberAttribute]
        public string Ciudad
        {
            get { return _ciudad; }
            set { _ciudad = value; }
        }

        [DataMemberAttribute]
        public string Municipio
        {
            get { return _municipio; }
            set { _municipio = value; }
        }

        [DataMemberAttribute]
        public int? Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        [DataMemberAttribute]
        public string EstadoNombre
        {
            get { return _estadoNombre; }
            set { _estadoNombre = value; }
        }
        
        [DataMemberAttribute]
        public string EntreCalle
        {
            get { return _entreCalle; }
            set { _entreCalle = value; }
        }

        [DataMemberAttribute]
        public string Telefono
        {
            get { return _telefono; }
            set { _telefono = value; }
        }

        [DataMemberAttribute]
        public string Internet
        {
            get { return _internet; }
            set { _internet = value; }
        }

        [DataMemberAttribute]
        public string NumeroInterior
        {
            get { return _numeroInterior; }
            set { _numeroInterior = value; }
        }
        
        [DataMemberAttribute]
        public string NumeroExterior
        {
            get { return _numeroExterior; }
            set { _numeroExterior = value; }
        }

        [DataMemberAttribute]
        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }

        [DataMemberAttribute]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }


        #endregion Propiedades

        #region FormatoUnaLinea

        /// <summary>
        /// Builds one line in the order street, numbers, colonia, city, municipality, state, postal
        /// code. The street slot is always written, as two spaces when Calle is null or empty, and
        /// each other part is written only when non-empty, with its own leading separator. Example:
        /// Calle "Juarez", NumeroExterior "10", NumeroInterior "B", Colonia "Centro", Ciudad
        /// "Leon,", Municipio "Leon", EstadoNombre "Guanajuato", CodigoPostal "37000" gives "Juarez
        /// 10  B Centro, Leon, Guanajuato, C.P. 37000". Unlike the Silver formats, it leaves out
        /// PaisNombre and trims nothing.
        /// </summary>
        public string DireccionFormatoReporte
        {
            get
            {
                //calle
                string calle = Calle != null && Calle != "" ? Calle : "  ";

                //NumeroExterior
                string numeroExterior = this.NumeroExterior != null && NumeroExterior != "" ? NumeroExterior : "";

                //NumeroInterior
                string numeroInterior = this.NumeroInterior != null && NumeroInterior != "" ? NumeroInterior : "";

                //colonia
                string colonia = this.Colonia != null && Colonia != "" ? Colonia : "";
     
                //CiudadOMunicipio
                string ciudadOMunicipio = this.Ciudad != null && Ciudad != "" ? Ciudad : "";
                // Only one trailing comma is cut, so "Leon," becomes "Leon" and can then match
                // Municipio in the duplicate check, while "Leon,," keeps one comma.
                if (ciudadOMunicipio != null)
                {
                    if (ciudadOMunicipio.EndsWith(","))
                        ciudadOMunicipio = ciudadOMunicipio.Substring(0, ciudadOMunicipio.Length - 1);
                }
                
                //Municipio
                string municipio = this.Municipio != "" ? this.Municipio : "";
                // Unlike the other parts, a null Municipio stays null instead of becoming empty,
                // hence this test; the IsNullOrEmpty checks in the final format also handle it.
                // After its trailing comma is cut, a municipality exactly equal to the city is
                // cleared so the name prints once; the comparison is case-sensitive, so "Leon" and
                // "LEON" both print.
                if (municipio != null)
                {
                    if (municipio.EndsWith(","))
                        municipio = municipio.Substring(0, municipio.Length - 1);
                }
                //no repetir
                if (ciudadOMunicipio == municipio)
                    municipio = "";

                //estado
                string estado = this.EstadoNombre != null ? EstadoNombre : "";

                //CodigoPostal
                string codigoPostal = (CodigoPostal != null && CodigoPostal != "" ? "C.P. "+ CodigoPostal.ToString() : "");

                string calleOInicio = "";

                // Exterior and interior numbers are joined with two spaces; an interior number is
                // shown only together with an exterior one, so NumeroInterior alone leaves this
                // slot empty.
                if (numeroExterior != "" && numeroInterior == "")
                    calleOInicio = numeroExterior;
                else if (numeroExterior != "" && numeroInterior != "")
                    calleOInicio = numeroExterior + "  " + numeroInterior;


                // Each optional part carries its own prefix, a space or a comma and space, so
                // absent parts leave no doubled separators.
                return string.Format("{0}{1}{2}{3}{4}{5}{6}",
                        calle,
                        string.IsNullOrEmpty(calleOInicio) ? "" : " " + calleOInicio,
                        string.IsNullOrEmpty(colonia) ? "" : " " + colonia,
                        string.IsNullOrEmpty(ciudadOMunicipio) ? "" : ", " + ciudadOMunicipio,
                        string.IsNullOrEmpty(municipio) ? "" : ", " + municipio,
                        string.IsNullOrEmpty(estado) ? "" : ", " + estado,
                        string.IsNullOrEmpty(codigoPostal) ? "" : ", " + codigoPostal);


            }
        }
        #endregion FormatoUnaLinea

        #region FormatoSilver

        /// <summary>
        /// Appends each present part followed by three spaces, in the order street, numbers,
        /// colonia, city, municipality, state, country, postal code. A non-empty result therefore
        /// always ends in three spaces, and an address with no usable field gives an empty string.
        /// Null or whitespace-only fields are skipped; kept values lose trailing whitespace but
        /// keep any leading whitespace. The setter is empty, so assigning to this property changes
        /// nothing.
        /// </summary>
        public string DireccionFormatoReporteSilver {
            get {
                StringBuilder strb = new StringBuilder();

                //calle
                string calle = "";
                // TrimEnd(null) removes trailing white-space characters; the Trim test before it
                // makes a whitespace-only value count as empty.
                if (this.Calle != null && this.Calle.Trim() != "")
                    calle = this.Calle.TrimEnd(null);

                //NumeroExterior
                string numeroExterior = "";
                if (NumeroExterior != null && NumeroExterior.Trim() != "")
                    numeroExterior = NumeroExterior.TrimEnd(null);

                //NumeroInterior
                string numeroInterior = "";
                if (NumeroInterior != null && NumeroInterior.Trim() != "")
                    numeroInterior = NumeroInterior.TrimEnd(null);

                //colonia
                string colonia = "";
                if (this.Colonia != null && this.Colonia.Trim() != "")
                    colonia = this.Colonia.TrimEnd(null);

                //CiudadOMunicipio
                string ciudadOMunicipio = "";
                if (this.Ciudad != null && this.Ciudad.Trim() != "")
                    ciudadOMunicipio = this.Ciudad.TrimEnd(null);

                //Municipio
                string municipio = "";
                // City and municipality are both end-trimmed before the duplicate test, so "Leon "
                // and "Leon" count as the same and only the city is printed.
                if (this.Municipio != null && this.Municipio.Trim() != "")
                    municipio = this.Municipio.TrimEnd(null);

                //no repetir
                if (ciudadOMunicipio == municipio)
                    municipio = "";

                //estado
                string estado = "";
                if (this.EstadoNombre != null && this.EstadoNombre.Trim() != "")
                    estado = EstadoNombre.TrimEnd(null);

                //CodigoPostal
                string codigoPostal = "";
                // The "C.P. " prefix is added only when a postal code is present, so a missing
                // code prints nothing at all.
                if (this.CodigoPostal != null && this.CodigoPostal.Trim() != "")
                    codigoPostal = "C.P. " + CodigoPostal.TrimEnd(null);

                //Pais
                string pais = "";
                if (PaisNombre != null && PaisNombre.Trim() != "")
                    pais = PaisNombre.TrimEnd(null);


                string exteriorInterior = "";
                // Same rule as the one-line format: NumeroInterior appears only after a
                // NumeroExterior, joined with two spaces.
                if (numeroExterior != "" && numeroInterior == "")
                    exteriorInterior = numeroExterior;
                else if (numeroExterior != "" && numeroInterior != "")
                    exteriorInterior = numeroExterior + "  " + numeroInterior;


                // Each Trim test here only decides whether to append; the text appended is the
                // end-trimmed value built above.
                if (calle.Trim() != "")
                {
                    strb.Append(calle + "   ");
                }
                if (exteriorInterior.Trim() != "")
                {
                    strb.Append(exteriorInterior + "   ");
                }
                if (colonia.Trim() != "")
                {
                    strb.Append(colonia + "   ");
                }
                if (ciudadOMunicipio.Trim() != "")
                {
                    strb.Append(ciudadOMunicipio + "   ");
                }
                if (municipio.Trim() != "")
                {
                    strb.Append(municipio + "   ");
                }
                if (estado.Trim() != "")
                {
                    strb.Append(estado+"   ");
                }
                if (pais.Trim() != "")
                {
                    strb.Append(pais + "   ");
                }
                if (codigoPostal.Trim() != "")
                {
                    strb.Append(codigoPostal + "   ");
                }

                return strb.ToString();
            }
            set { }
        }

        /// <summary>
        /// Same parts and order as DireccionFormatoReporteSilver, but each part is followed by two
        /// &amp;nbsp; entities, so an HTML view keeps the gaps instead of collapsing them. Values
        /// are not end-trimmed here, so trailing spaces stay in the output, and a city "Leon " is
        /// not treated as a duplicate of a municipality "Leon".
        /// </summary>
        public string DireccionFormatoReporteSilverHTML {
            get {
                StringBuilder strb = new StringBuilder();

                //calle
                string calle = "";
                if (this.Calle != null && this.Calle.Trim() != "")
                    calle = this.Calle;

                //NumeroExterior
                string numeroExterior = "";
                if (NumeroExterior != null && NumeroExterior.Trim() != "")
                    numeroExterior = NumeroExterior;

                //NumeroInterior
                string numeroInterior = "";
                if (NumeroInterior != null && NumeroInterior.Trim() != "")
                    numeroInterior = NumeroInterior;

                //colonia
                string colonia = "";
                if (this.Colonia != null && this.Colonia.Trim() != "")
                    colonia = this.Colonia;

                //CiudadOMunicipio
                string ciudadOMunicipio = "";
                if (this.Ciudad != null && this.Ciudad.Trim() != "")
                    ciudadOMunicipio = this.Ciudad;

                //Municipio
                string municipio = "";
                if (this.Municipio != null && this.Municipio.Trim() != "")
                    municipio = this.Municipio;

                //no repetir
                if (ciudadOMunicipio == municipio)
                    municipio = "";

                //estado
                string estado = "";
                if (this.EstadoNombre != null && this.EstadoNombre.Trim() != "")
                    estado = EstadoNombre;

                //CodigoPostal
                string codigoPostal = "";
                if (this.CodigoPostal != null && this.CodigoPostal.Trim() != "")
                    codigoPostal = "C.P. " + CodigoPostal;

                //Pais
                string pais = "";
                if (PaisNombre != null && PaisNombre.Trim() != "")
                    pais = PaisNombre;


                string exteriorInterior = "";
                if (numeroExterior != "" && numeroInterior == "")
                    exteriorInterior = numeroExterior;
                else if (numeroExterior != "" && numeroInterior != "")
                    exteriorInterior = numeroExterior + "  " + numeroInterior;


                // As in the plain variant, a non-empty result always ends with "&nbsp;&nbsp;".
                if (calle.Trim() != "")
                {
                    strb.Append(calle + "&nbsp;&nbsp;");
                }
                if (exteriorInterior.Trim() != "")
                {
                    strb.Append(exteriorInterior + "&nbsp;&nbsp;");
                }
                if (colonia.Trim() != "")
                {
                    strb.Append(colonia + "&nbsp;&nbsp;");
                }
                if (ciudadOMunicipio.Trim() != "")
                {
                    strb.Append(ciudadOMunicipio + "&nbsp;&nbsp;");
                }
                if (municipio.Trim() != "")
                {
                    strb.Append(municipio + "&nbsp;&nbsp;");
                }
                if (estado.Trim() != "")
                {
                    strb.Append(estado + "&nbsp;&nbsp;");
                }
                if (pais.Trim() != "")
                {
                    strb.Append(pais + "&nbsp;&nbsp;");
                }
                if (codigoPostal.Trim() != "")
                {
                    strb.Append(codigoPostal + "&nbsp;&nbsp;");
                }

                return strb.ToString();
            }
            set { }
        }
        #endregion FormatoSilver
        
        #region FormatoReferencias

        /// <summary>
        /// Joins EntreCalle, Telefono and Internet, each followed by two spaces and skipped when
        /// null, empty or whitespace-only. Example: EntreCalle "Hidalgo", Telefono null, Internet
        /// "contacto" gives "Hidalgo  contacto  ". The property has no setter.
        /// </summary>
        public string ReferenciaFormatoReporte
        {
            get
            {
                StringBuilder strb = new StringBuilder();

                // Null becomes empty here, so the Trim calls below never run on null.
                string entreCalle = this.EntreCalle != null && EntreCalle != "" ? EntreCalle : "";

                string telefono = this.Telefono != null && Telefono != "" ? Telefono : "" ;

                string internet = this.Internet != null && Internet != "" ? Internet : "";
                
                if (entreCalle.Trim() != "")
                {
                    strb.Append(entreCalle + "  ");
                }
                if (telefono.Trim() != "")
                {
                    strb.Append(telefono + "  ");
                }
                if (internet.Trim() != "")
                {
                    strb.Append(internet + "  ");
                }
                return strb.ToString();
            }
        }

        /// <summary>
        /// Uses the same three fields and skip rule, but ends each with "\n", so a non-empty result
        /// ends in a newline; values are appended untrimmed.
        /// </summary>
        public string ReferenciaFormatoReporte2
        {
            get
            {
                StringBuilder strb = new StringBuilder();

                if (this.EntreCalle != null && EntreCalle.Trim() != "")
                {
                    strb.Append(EntreCalle + "\n");
                }
                if (this.Telefono != null && Telefono.Trim() != "")
                {
                    strb.Append(Telefono + "\n");
                }
                if (this.Internet != null && Internet.Trim() != "")
                {
                    strb.Append(Internet + "\n");
                }
                return strb.ToString();
            }
            set { }
        }

        /// <summary>
        /// HTML counterpart of ReferenciaFormatoReporte2: each present field ends with "&lt;br&gt;"
        /// instead of a newline.
        /// </summary>
        public string ReferenciaFormatoReporte2HTML
        {
            get
            {
                StringBuilder strb = new StringBuilder();

                if (this.EntreCalle != null && EntreCalle.Trim() != "")
                {
                    strb.Append(EntreCalle + "<br>");
                }
                if (this.Telefono != null && Telefono.Trim() != "")
                {
                    strb.Append(Telefono + "<br>");
                }
                if (this.Internet != null && Internet.Trim() != "")
                {
                    strb.Append(Internet + "<br>");
                }
                return strb.ToString();
            }
            set { }
        }
        #endregion

        /// <summary>
        /// The only formatted property marked DataMember, so the serializer writes its computed
        /// text, and because the setter is empty, the value read back on deserialization is
        /// dropped. Each local equals its property, null included, and string concatenation writes
        /// null as nothing, so every slot is always present with two-space separators; an address
        /// with all twelve fields empty gives 22 spaces. The order is country, postal code, street,
        /// exterior, interior, colonia, city, municipality, state, EntreCalle, phone, Internet, and
        /// equal city and municipality both appear.
        /// </summary>
        [DataMemberAttribute]
        public string DireccionUI {
            get {
                string paisNombre = (PaisNombre != "" ? PaisNombre : "");
                string codigoPostal = (CodigoPostal != "" ? CodigoPostal : "");
                string calle = (Calle != "" ? Calle : "");
                string numeroExterior = (NumeroExterior != "" ? NumeroExterior : "");
                string numeroInterior = (NumeroInterior != "" ? NumeroInterior : "");
                string colonia = (Colonia != "" ? Colonia : "");
                string ciudad = (Ciudad != "" ? Ciudad : "");
                string municipio = (this.Municipio != "" ? this.Municipio : "");
                string estadoNombre = (EstadoNombre != "" ? EstadoNombre : "");
                string entreCalles = (EntreCalle != "" ? EntreCalle : "");
                string telefono = (Telefono != "" ? Telefono : "");
                string internet = (Internet != "" ? Internet : "");

                return paisNombre+"  "+codigoPostal+"  "+calle+"  "+numeroExterior+"  "+numeroInterior+"  "+colonia+"  "+ciudad+"  "+municipio+"  "+estadoNombre+"  "+entreCalles+"  "+telefono+"  "+internet;
            }
            set { }
        }

    }

}
