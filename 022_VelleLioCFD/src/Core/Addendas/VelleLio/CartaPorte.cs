/*
 * Holds six string values that XmlSerializer writes as unqualified attributes of one element, as
 * three etiqueta/valor pairs for Operador, Tractor and Remolque. Each property only reads or
 * writes its backing field with no check. A null property is left out of the XML output, while an
 * empty string is written as an empty attribute.
 */
using System;

namespace VelleLio.CFD.Core.Addendas.VelleLio
{
    /// <summary>
    /// Serializable marks the type for runtime serialization. XmlSerializer does not need it and
    /// takes its layout from the XmlRoot and XmlAttribute attributes instead.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute("The (DI)_CARTAPORTE")]
    public class CartaPorte
    {
        /// <summary>
        /// The etiqueta and valor fields share suffixes, but nothing ties a label to its value, so
        /// callers must set both sides themselves.
        /// </summary>
        private string _etiquetaOperador;
        private string _etiquetaTractor;
        private string _etiquetaRemolque;
        private string _valorOperador;
        private string _valorTractor;
        private string _valorRemolque;


        /// <summary>
        /// Form = Unqualified writes the attribute without a namespace prefix. The name given here,
        /// not the property name, is what appears in the XML, so renaming the property does not
        /// change the output.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("etiquetaOperador", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EtiquetaOperador
        {
            get
            {
                return this._etiquetaOperador;
            }
            set
            {
                this._etiquetaOperador = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("etiquetaTractor", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EtiquetaTractor
        {
            get
            {
                return this._etiquetaTractor;
            }
            set
            {
                this._etiquetaTractor = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("etiquetaRemolque", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EtiquetaRemolque
        {
            get
            {
                return this._etiquetaRemolque;
            }
            set
            {
                this._etiquetaRemolque = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("valorOperador", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ValorOperador
        {
            get
            {
                return this._valorOperador;
            }
            set
            {
                this._valorOperador = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("valorTractor", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ValorTractor
        {
            get
            {
                return this._valorTractor;
            }
            set
            {
                this._valorTractor = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("valorRemolque", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ValorRemolque
        {
            get
            {
                return this._valorRemolque;
            }
            set
            {
                this._valorRemolque = value;
            }
        }
    }
}
