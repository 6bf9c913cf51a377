using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.SuperNeto
{
    /// <summary>
    /// Nodo Detalle de la addenda de Tiendas Neto (ap): los productos entregados.
    /// </summary>
    [Serializable]
    public class Detalle
    {
        [XmlElement("Producto")]
        public List<Producto> Producto { get; set; }
    }
}
