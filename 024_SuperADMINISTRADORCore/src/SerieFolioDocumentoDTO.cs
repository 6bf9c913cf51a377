/*
 * Flat data-contract summary of a series. It holds Id, Clave, Serie and FormatoImpresion, and
 * stores company, branch and document type as strings instead of the nested objects that
 * SerieFolioDocumento uses. Each property is a DataMember that passes straight through to its
 * field, and nothing here fills it from a SerieFolioDocumento.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

namespace SuperADMINISTRADOR.Core
{
    [DataContractAttribute]
    public class SerieFolioDocumentoDTO
    {
        #region Miembros
        private int _id;
        private int _clave;
        private string _serie;
        /// <summary>
        /// Plain text where SerieFolioDocumento holds an EmpresaDTO; this class performs no
        /// conversion between the two.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private string _tipoComprobante;
        private string _formatoImpresion;

        #endregion  // Miembros


        #region Propiedades
        /// <summary>
        /// Zero by default. Neither Id nor Clave is checked for duplicates.
        /// </summary>
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public string TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

        [DataMember]
        public string FormatoImpresion
        {
            get { return _formatoImpresion; }
            set { _formatoImpresion = value; }
        }
        #endregion //Propiedades
    }
}
