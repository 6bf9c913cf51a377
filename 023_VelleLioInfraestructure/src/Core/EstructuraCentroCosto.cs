/*
 * Serializable record that links a company, by id, key and name, to a cost-centre structure held
 * as one string. The class has [DataContract] and all five properties carry [DataMember].
 * Data-contract serialization therefore includes exactly these five members and excludes the
 * private fields behind them.
 */
using System.Runtime.Serialization;

namespace VelleLio.Infraestructure.Core
{
    [DataContract]
    public class EstructuraCentroCosto
    {
        #region Atributos
        private int _id;
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private string _estructura; 
        #endregion

        #region Constructor
        public EstructuraCentroCosto() 
        { 
        } 
        #endregion

        #region Atributos Privados
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int EmpresaId
        {
            get { return _empresaId; }
            set { _empresaId = value; }
        }
        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        /// <summary>
        /// Estructura is stored as free text, and its format is not parsed or checked here.
        /// </summary>
        [DataMember]
        public string Estructura
        {
            get { return _estructura; }
            set { _estructura = value; }
        } 
        #endregion
    }
}
