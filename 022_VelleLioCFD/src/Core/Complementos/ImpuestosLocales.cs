/*
 * Models the ImpuestosLocales root element in the implocal namespace: three string attributes and
 * two lists of entries. Through BaseEntity, SerializeObject registers the implocal prefix for it
 * and afterwards removes the implocal declaration text from the result.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos
{
  [Serializable]
    [XmlRoot(ElementName = "ImpuestosLocales", Namespace = "http://www.sat.gob.mx/implocal")]
    public class ImpuestosLocales : BaseEntity
    {
      private string _version;
      [XmlAttribute("version")]
      public string Version
      {
          get { return this._version; }
          set { this._version = value; }
      }
      private string _totaldeTraslados;
      [XmlAttribute("TotaldeTraslados")]
      public string TotaldeTraslados
      {
          get { return this._totaldeTraslados; }
          set { this._totaldeTraslados = value; }
      }
      private string _totaldeRetenciones;
      [XmlAttribute("TotaldeRetenciones")]
      public string TotaldeRetenciones
      {
          get { return this._totaldeRetenciones; }
          set { this._totaldeRetenciones = value; }
      }
      /// <summary>
      /// A null list is omitted. A non-null list becomes a wrapper element named after the property
      /// with one child per item, and an empty list still writes the empty wrapper.
      /// </summary>
      private List<RetencionesLocales> _retencionesLocales;
      public List<RetencionesLocales> RetencionesLocales
      {
          get { return this._retencionesLocales; }
          set { this._retencionesLocales = value; }
      }
      private List<TrasladosLocales> _trasladosLocales;
      public List<TrasladosLocales> TrasladosLocales
      {
          get { return this._trasladosLocales; }
          set { this._trasladosLocales = value; }
      }




    }
}
