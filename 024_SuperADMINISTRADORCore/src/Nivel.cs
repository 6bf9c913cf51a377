/*
 * Abstract base that LineaComision and LineaComisionCombo extend. It gives each of them an Id,
 * NumeroNivel, Clave, Nombre, LineaImpresion, Length and an InformacionGenerica object. The base
 * and the subclasses are each marked DataContract, so these members are written together with the
 * subclass ones. It cannot be created directly, and the Id constructor only sets Id, leaving the
 * rest at their defaults.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public abstract class Nivel
    {
        #region Miembros
        /// <summary>
        /// Length is stored as given. It is not computed from Nombre or any other member.
        /// </summary>
        private int _length;
        private int _id;
        private int _numeroNivel;
        private int _clave;
        private string _nombre;
        private string _lineaImpresion;
        #endregion

        #region Constructores
        public Nivel() { }

        public Nivel(int id)
        {
            Id = id;
        }
        #endregion

        #region Propiedades
        [DataMember]
        public int Length
        {
            get { return _length; }
            set { _length = value; }
        }
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int NumeroNivel
        {
            get { return _numeroNivel; }
            set { _numeroNivel = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public string LineaImpresion
        {
            get { return _lineaImpresion; }
            set { _lineaImpresion = value; }
        }


        private InformacionGenerica _informacionGenerica;
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }
        #endregion
    }
}
