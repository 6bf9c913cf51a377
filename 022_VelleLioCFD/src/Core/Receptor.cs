using System.Xml.Serialization;

namespace VelleLio.CFD.Core
{
    /// <summary>
    /// Directorio fiscal del receptor de los bienes o servicios amparados por el presente comprobante
    /// </summary>
    public class Receptor
    {
        #region Atributos
        private string _rfc;
        private string _nombre;
        private string _usoCFDI;
        private string _residenciaFiscal;
        private string _numeroRegistroTributario;
        private string _regimenFiscal;
        private t_Ubicacion _domicilio;
        #endregion

        #region Propiedades
        /// <summary>
        /// Requerida, se cambió a opcional por la Resolución Miscelánea del 31 de Julio de 2013
        /// </summary>
        public string RegimenFiscal { get { return _regimenFiscal; } set { _regimenFiscal = value; } }
        /// <summary>
        /// Atributo requerido para expresar el número de registro, en el caso de receptores de
        /// residencia fiscal en el extranjero
        /// </summary>
        public string NumeroRegistroTributario { get { return _numeroRegistroTributario; } set { _numeroRegistroTributario = value; } }
        /// <summary>
        /// Atributo requerido para precisar la clave del país de residencia para efectos fiscales del
        /// cliente, cuando se trate de un residente en el extranjero.
        /// </summary>
        public string ResidenciaFiscal { get { return _residenciaFiscal; } set { _residenciaFiscal = value; } }
        /// <summary>
        /// Requerida. Campo alfanumérico con longitud mínima de 12 y máxima de 13 que
        /// corresponde al registro federal de contribuyentes de quien recibe el bien o usa el servicio 
        /// amparado en el presente comprobante.
        /// </summary>
        public string Rfc { get { return _rfc; } set { _rfc = value; } }
        /// <summary>
        /// Nombre del cliente que aparecerá en el comprobante
        /// </summary>
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
        /// <summary>
        /// The receptor's CFDI use code. This class puts no limits on its value.
        /// </summary>
        public string UsoCFDI { get { return _usoCFDI; } set { _usoCFDI = value; } }
        /// <summary>
        /// Domicilio fiscal del receptor de los bienes o servicios cubiertos por el comprobante.
        /// En el caso de contribuyentes ubicados en el extranjero, y por lo tanto
        /// sin obligación de contar con RFC, deberán señalar datos de identificación o del
        /// registro fiscal en el país de residencia, así como el país de residencia.
        /// </summary>
        public t_Ubicacion Domicilio { get { return _domicilio; } set { _domicilio = value; } }
        #endregion
    }
}
