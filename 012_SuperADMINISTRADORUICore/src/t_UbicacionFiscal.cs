/*
 * A plain holder for a fiscal address, split into street, exterior and interior numbers,
 * neighborhood, locality, reference, municipality, state, country and postal code. Every property
 * is a string with a bare getter and setter, with no notification, validation or formatting, so
 * values are kept exactly as given, null included. It does not derive PropertyChange, so a bound
 * view is not told when a field changes.
 */
using System.Windows;
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Controls.Data;
using System.Xml.Serialization;
using SuperADMINISTRADOR.Support;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Core
{
    public class t_UbicacionFiscal
    {
        private string _calle;
        /// <summary>
        /// The exterior and interior numbers are strings, so values such as "12-B" or "S/N" are
        /// kept exactly as typed.
        /// </summary>
        private string _noExterior;
        private string _noInterior;
        private string _colonia;
        private string _localidad;
        /// <summary>
        /// Referencia is free text with no length or content rule applied here.
        /// </summary>
        private string _referencia;
        private string _municipio;
        private string _estado;
        private string _pais;
        /// <summary>
        /// The postal code is stored as text, so leading zeros survive, for example "01234", where
        /// an int would drop them.
        /// </summary>
        private string _codigoPostal;

        public string Calle
        {
            get { return _calle; }
            set { _calle = value; }
        }

        public string NoExterior
        {
            get { return _noExterior; }
            set { _noExterior = value; }
        }

        public string NoInterior
        {
            get { return _noInterior; }
            set { _noInterior = value; }
        }

        public string Colonia
        {
            get { return _colonia; }
            set { _colonia = value; }
        }

        public string Localidad
        {
            get { return _localidad; }
            set { _localidad = value; }
        }

        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        public string Municipio
        {
            get { return _municipio; }
            set { _municipio = value; }
        }

        public string Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        public string Pais
        {
            get { return _pais; }
            set { _pais = value; }
        }

        public string CodigoPostal
        {
            get { return _codigoPostal; }
            set { _codigoPostal = value; }
        }
    }
}
