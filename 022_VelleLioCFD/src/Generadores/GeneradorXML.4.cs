/*
 * Writes the address attributes of the element currently open on the shared XML writer. The
 * address comes from one of two places. If the external data carries a foreign-trade complement,
 * the emitter's fiscal address and the receiver's address are taken from that complement's address
 * objects. Every other case reads dotted field paths from the document data instead. Because only
 * attributes are written, the caller must already have started the element and must close it
 * afterwards.
 */
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using BouncyCastle = Org.BouncyCastle.Crypto;

using VelleLio.CFD.Core;
using log4net;
using HtmlAgilityPack;
using System.Drawing.Imaging;

namespace VelleLio.CFD.Generadores
{
    public partial class GeneradorXML : GeneradorBase
    {
        #region Propiedades auxiliares
        /// <summary>
        /// strSource is a field-path prefix such as "Emisor.DomicilioFiscal". It also selects the
        /// branch by exact, case-sensitive string equality.
        /// </summary>
        protected void EscribeUbicacion(string strSource, DatosExternos oDe)
        {
            // The value is dynamic, so its address members are bound at run time. If a member is
            // missing, an exception is raised at that point rather than at compile time.
            dynamic oComercioExterior = oDe["complementoComercioExterior"];
            // With no complement, every attribute comes from the document data. For example,
            // strSource "Receptor.Domicilio" reads "Receptor.Domicilio.Calle" at index 0, and so
            // on for each field.
            if (oComercioExterior == null)
            {
                EscribeAtributo("calle", _datos.ObtenerValorCampo(strSource + ".Calle", 0));
                EscribeAtributo("noExterior", _datos.ObtenerValorCampo(strSource + ".NoExterior", 0));
                EscribeAtributo("noInterior", _datos.ObtenerValorCampo(strSource + ".NoInterior", 0));
                EscribeAtributo("colonia", _datos.ObtenerValorCampo(strSource + ".Colonia", 0));
                EscribeAtributo("localidad", _datos.ObtenerValorCampo(strSource + ".Localidad", 0));
                EscribeAtributo("referencia", _datos.ObtenerValorCampo(strSource + ".Referencia", 0));
                EscribeAtributo("municipio", _datos.ObtenerValorCampo(strSource + ".Municipio", 0));
                EscribeAtributo("estado", _datos.ObtenerValorCampo(strSource + ".Estado", 0));
                EscribeAtributo("pais", _datos.ObtenerValorCampo(strSource + ".Pais", 0));
                EscribeAtributo("codigoPostal", _datos.ObtenerValorCampo(strSource + ".CodigoPostal", 0));
                return;
            }

            // Only these two prefixes take their data from the complement. Any other prefix falls
            // through to the field-path branch below.
            if (strSource == "Emisor.DomicilioFiscal")
            {
                // The complement's address uses different names from the attributes. Attribute
                // noExterior gets NumeroExterior, and colonia, localidad, municipio, estado and
                // pais get the Clave* codes rather than descriptive names.
                var oUbicacion = oComercioExterior.DireccionEmisor;
                // Null or empty values are skipped here, so the attribute is left out instead of
                // written empty. This branch writes straight to xwXml instead of going through
                // EscribeAtributo, and it never writes a referencia attribute.
                if (!string.IsNullOrEmpty(oUbicacion.Calle))
                    xwXml.WriteAttributeString("calle", oUbicacion.Calle);
                if (!string.IsNullOrEmpty(oUbicacion.NumeroExterior))
                    xwXml.WriteAttributeString("noExterior", oUbicacion.NumeroExterior);
                if (!string.IsNullOrEmpty(oUbicacion.NumeroInterior))
                    xwXml.WriteAttributeString("noInterior", oUbicacion.NumeroInterior);
                if (!string.IsNullOrEmpty(oUbicacion.ClaveColonia))
                    xwXml.WriteAttributeString("colonia", oUbicacion.ClaveColonia);
                if (!string.IsNullOrEmpty(oUbicacion.ClaveCiudad))
                    xwXml.WriteAttributeString("localidad", oUbicacion.ClaveCiudad);
                if (!string.IsNullOrEmpty(oUbicacion.ClaveMunicipio))
                    xwXml.WriteAttributeString("municipio", oUbicacion.ClaveMunicipio);
                if (!string.IsNullOrEmpty(oUbicacion.ClaveEstado))
                    xwXml.WriteAttributeString("estado", oUbicacion.ClaveEstado);
                if (!string.IsNullOrEmpty(oUbicacion.ClavePais))
                    xwXml.WriteAttributeString("pais", oUbicacion.ClavePais);
                if (!string.IsNullOrEmpty(oUbicacion.CodigoPostal))
                    xwXml.WriteAttributeString("codigoPostal", oUbicacion.CodigoPostal);
            }
            else if (strSource == "Receptor.Domicilio")
            {
                // This mirrors the emitter branch, but it reads the receiver's address object. The
                // same attribute mapping applies, and empty values are skipped in the same way.
                var oUbicacion = oComercioExterior.DireccionReceptor;
                if (!string.IsNullOrEmpty(oUbicacion.Calle))
                    xwXml.WriteAttributeString("calle", oUbicacion.Calle);
                if (!string.IsNullOrEmpty(oUbicacion.NumeroExterior))
                    xwXml.WriteAttributeString("noExterior", oUbicacion.NumeroExterior);
                if (!string.IsNullOrEmpty(oUbicacion.NumeroInterior))
                    xwXml.WriteAttributeString("noInterior", oUbicacion.NumeroInterior);
                if (!string.IsNullOrEmpty(oUbicacion.ClaveColonia))
                    xwXml.WriteAttributeString("colonia", oUbicacion.ClaveColonia);
                if (!string.IsNullOrEmpty(oUbicacion.ClaveCiudad))
                    xwXml.WriteAttributeString("localidad", oUbicacion.ClaveCiudad);
                if (!string.IsNullOrEmpty(oUbicacion.ClaveMunicipio))
                    xwXml.WriteAttributeString("municipio", oUbicacion.ClaveMunicipio);
                if (!string.IsNullOrEmpty(oUbicacion.ClaveEstado))
                    xwXml.WriteAttributeString("estado", oUbicacion.ClaveEstado);
                if (!string.IsNullOrEmpty(oUbicacion.ClavePais))
                    xwXml.WriteAttributeString("pais", oUbicacion.ClavePais);
                if (!string.IsNullOrEmpty(oUbicacion.CodigoPostal))
                    xwXml.WriteAttributeString("codigoPostal", oUbicacion.CodigoPostal);
            }
            else
            {
                // This branch is the same as the no-complement path. Prefixes other than the two
                // above still read from the document data even when a complement is present.
                EscribeAtributo("calle", _datos.ObtenerValorCampo(strSource + ".Calle", 0));
                EscribeAtributo("noExterior", _datos.ObtenerValorCampo(strSource + ".NoExterior", 0));
                EscribeAtributo("noInterior", _datos.ObtenerValorCampo(strSource + ".NoInterior", 0));
                EscribeAtributo("colonia", _datos.ObtenerValorCampo(strSource + ".Colonia", 0));
                EscribeAtributo("localidad", _datos.ObtenerValorCampo(strSource + ".Localidad", 0));
                EscribeAtributo("referencia", _datos.ObtenerValorCampo(strSource + ".Referencia", 0));
                EscribeAtributo("municipio", _datos.ObtenerValorCampo(strSource + ".Municipio", 0));
                EscribeAtributo("estado", _datos.ObtenerValorCampo(strSource + ".Estado", 0));
                EscribeAtributo("pais", _datos.ObtenerValorCampo(strSource + ".Pais", 0));
                EscribeAtributo("codigoPostal", _datos.ObtenerValorCampo(strSource + ".CodigoPostal", 0));
            }
        }
        #endregion
    }
}
