/*
 * Pairs an entity id with an EspecialValor object and an integer NumEspecial, each kept in a plain
 * field and returned unchanged.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class EspecialArticulo
    {
        #region Atributos

        private int _idEntidad;
        private EspecialValor _especialValor;
        /// <summary>
        /// Zero when unset; nothing here limits its range.
        /// </summary>
        private int _numEspecial;

        #endregion

        #region Prpiedades

        [DataMember]
        public int IdEntidad
        {
            get { return _idEntidad; }
            set { _idEntidad = value; }
        }

        [DataMember]
        public EspecialValor EspecialValor
        {
            get { return _especialValor; }
            set { _especialValor = value; }
        }

        [DataMember]
        public int NumEspecial
        {
            get { return _numEspecial; }
            set { _numEspecial = value; }
        }
        #endregion
    }
}
