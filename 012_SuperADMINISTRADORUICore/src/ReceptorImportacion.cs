/*
 * Plain data holder for a receiver's tax identity, name, email and address parts, filled by
 * assignment after construction. It does not derive from PropertyChange, so none of its setters
 * raise change notifications, and every string stays null until set.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ReceptorImportacion
    {
        #region Campos

        string _rfc, _razonSocial, _correo;

        /// <summary>
        /// Each part of the address has its own string field with no format or length check, so any
        /// text, including an empty string, is stored as given.
        /// </summary>
        string  _domCalle, _domExterior, _domInterior, _domColonia,_domLocalidad, _domReferencia,_domMunicipio, _domEstado, _domPais, _domCP;

        #endregion
        #region Propiedades
        public string DomCP
        {
            get { return _domCP; }
            set { _domCP = value; }
        }

        public string DomPais
        {
            get { return _domPais; }
            set { _domPais = value; }
        }

        public string DomEstado
        {
            get { return _domEstado; }
            set { _domEstado = value; }
        }

        public string DomMunicipio
        {
            get { return _domMunicipio; }
            set { _domMunicipio = value; }
        }

        public string DomReferencia
        {
            get { return _domReferencia; }
            set { _domReferencia = value; }
        }

        public string DomLocalidad
        {
            get { return _domLocalidad; }
            set { _domLocalidad = value; }
        }

        public string DomColonia
        {
            get { return _domColonia; }
            set { _domColonia = value; }
        }

        public string DomInterior
        {
            get { return _domInterior; }
            set { _domInterior = value; }
        }

        public string DomExterior
        {
            get { return _domExterior; }
            set { _domExterior = value; }
        }

        public string DomCalle
        {
            get { return _domCalle; }
            set { _domCalle = value; }
        }

        public string Correo
        {
            get { return _correo; }
            set { _correo = value; }
        }

        public string RazonSocial
        {
            get { return _razonSocial; }
            set { _razonSocial = value; }
        }

        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }
        #endregion

        /// <summary>
        /// Leaves every field null; callers fill the properties one by one.
        /// </summary>
        public ReceptorImportacion()
        { }
    }
}
