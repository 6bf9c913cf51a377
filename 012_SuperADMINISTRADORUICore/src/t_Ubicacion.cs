/*
 * Models a location as ten optional text parts that XmlSerializer maps to XML attributes, and
 * builds one display line from them. Every part defaults to null. DireccionFormatoReporte treats
 * null and empty parts as blank and joins the parts with double spaces.
 */
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
[XmlRootAttribute("The (DI)_UBICACION")]
    public class t_Ubicacion
    {
        private  string _calle;

        private  string _noExterior;

        private  string _noInterior;

        private  string _colonia;

        private  string _localidad;

        private  string _referencia;

        private  string _municipio;

        private  string _estado;

        private  string _pais;

        private  string _codigoPostal;

        /// <summary>
        /// Each property maps to an attribute with the lowercase-initial name given here.
        /// XmlSerializer leaves out the attribute when the property is null.
        /// </summary>
        [XmlAttributeAttribute("calle")]
        public  string Calle
        {
            get { return _calle; }
            set { _calle = value; }
        }

        [XmlAttributeAttribute("noExterior")]
        public  string NoExterior
        {
            get { return _noExterior; }
            set { _noExterior = value; }
        }

        [XmlAttributeAttribute("noInterior")]
        public  string NoInterior
        {
            get { return _noInterior; }
            set { _noInterior = value; }
        }

        [XmlAttributeAttribute("colonia")]
        public  string Colonia
        {
            get { return _colonia; }
            set { _colonia = value; }
        }

        [XmlAttributeAttribute("localidad")]
        public  string Localidad
        {
            get { return _localidad; }
            set { _localidad = value; }
        }

        [XmlAttributeAttribute("referencia")]
        public  string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        [XmlAttributeAttribute("municipio")]
        public  string Municipio
        {
            get { return _municipio; }
            set { _municipio = value; }
        }

        [XmlAttributeAttribute("estado")]
        public  string Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        [XmlAttributeAttribute("pais")]
        public  string Pais
        {
            get { return _pais; }
            set { _pais = value; }
        }

        [XmlAttributeAttribute("codigoPostal")]
        public  string CodigoPostal
        {
            get { return _codigoPostal; }
            set { _codigoPostal = value; }
        }

        

        /// <summary>
        /// Builds the text again on every read. Calle "A", NoExterior "12", NoInterior empty,
        /// Colonia "B", Localidad "C", Municipio "C", Estado "D" and CodigoPostal "100" give "A  12
        /// B  C    D  C.P. 100". The blanked municipio still leaves its separators, hence four
        /// spaces.
        /// </summary>
        public  string DireccionFormatoReporte
        {
            get
            {
                string calle = (this.Calle != null && this.Calle != "" ? this.Calle : "");
                string noExt = (this.NoExterior != null && this.NoExterior != "" ? this.NoExterior : "");
                string noInter = (this.NoInterior != null && this.NoInterior != "" ? this.NoInterior : "");
                string colonia = (this.Colonia != null && this.Colonia != "" ? this.Colonia : "");
                string localidad = (this.Localidad != null && this.Localidad != "" ? this.Localidad : "");
                // Municipio is checked only against "", so null passes through as null. It then
                // compares unequal to "" and concatenates as nothing, which gives the same output
                // as an empty value.
                string municipio = (this.Municipio != "" ? this.Municipio : "");

                // Drops municipio when it repeats localidad, so the name appears only once. Two
                // empty values also match here, which changes nothing.
                if (localidad == municipio)
                {
                    municipio = "";
                }

                string estado = (this.Estado != null ? this.Estado : "");
                // Only null counts as missing: an empty CodigoPostal still produces the bare
                // prefix "C.P. ".
                string cp = (this.CodigoPostal != null ? "C.P. " + this.CodigoPostal : "");
                string pais = (this.Pais != "" ? this.Pais : "");

                string numeros = "";
                // The interior number is shown only together with an exterior one. With NoExterior
                // empty, numeros stays "" even if NoInterior has text.
                if (noExt != "" && noInter == "")
		        {
                        numeros = noExt;
                }
		        else if (noExt != "" && noInter != "" )
		        {
                        numeros = noExt + "  " + noInter;
		        }

                return calle + "  " + numeros + "  " + (colonia != "" ? colonia : "") + "  " + (localidad != "" ? localidad : "") + "  " + (municipio != "" ? municipio : "") + "  " + (estado != "" ? estado : "") + "  " + cp ;
            }

            // Assigned values are discarded. Having a setter makes the property read/write for
            // XmlSerializer, which writes it as an element because it has no XmlAttribute, and any
            // value read back is dropped.
            set { }
        }


}
}
