/*
 * Carries one detail row of a foreign destination between layers as a data contract for
 * DataContractSerializer. It holds a commission amount and the id, key and name of its company and
 * its branch. Every property only stores and returns its field, and nothing is computed or
 * checked, so callers fill each value.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Under [DataContract] only members marked [DataMember] are serialized. IdDestino below lacks
    /// that mark, so a deserialized copy has it null, while the other ten properties travel.
    /// </summary>
    [DataContract]
    public class DestinoForaneoDetalle
    {
        #region "Atributos"
        private int _id;
        private int _clave;
        /// <summary>
        /// Holds a whole DestinoForaneo object rather than an int. It stays null until a caller
        /// sets it.
        /// </summary>
        private DestinoForaneo _idDestino;
        /// <summary>
        /// Backs the Nombre property, so the serialized member is named Nombre.
        /// </summary>
        private string _destino;
        private decimal _importeComision;
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;
        #endregion
        #region "Propiedades"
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

        public DestinoForaneo IdDestino
        {
            get { return _idDestino; }
            set { _idDestino = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _destino; }
            set { _destino = value; }
        }

        [DataMember]
        public decimal ImporteComision
        {
            get { return _importeComision; }
            set { _importeComision = value; }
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

        [DataMember]
        public int SucursalId
        {
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }

        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }
        #endregion

    }
}
