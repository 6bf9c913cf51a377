/*
 * Serializes a supplier identifier as the idProveedor attribute of a Proveedor element; if the
 * value is null, the element is written with no attributes.
 */
using System;
using System.Xml.Serialization;
using VelleLio.CFD.Core;


namespace VelleLio.CFD.Core.Addendas.Pepsico
{
    [Serializable]
    [XmlRoot(ElementName = "Proveedor")]
    public class Proveedor
    {
        private string _idProveedor;

        [XmlAttribute("idProveedor")]
        public string IdProveedor
        {
            get { return _idProveedor; }
            set { _idProveedor = value; }
        }      
    }
}
