/*
 * Extends Nivel with a nullable parent id, a level id and a child count, serialized as data
 * members after whatever the base Nivel contributes.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class LineaCombo : Nivel
    {
        private Int32? _idPadre;
        private Int32 _idNivel;
        private Int32 _numeroHijos;

        public LineaCombo()
        {
        }

        /// <summary>
        /// Nullable, so an entry can carry no parent id at all; null and 0 are distinct values
        /// here.
        /// </summary>
        [DataMember]
        public Int32? IdPadre
        {
            get { return _idPadre; }
            set { _idPadre = value; }
        }
        [DataMember]
        public Int32 IdNivel
        {
            get { return _idNivel; }
            set { _idNivel = value; }
        }

        [DataMember]
        public Int32 NumeroHijos
        {
            get { return _numeroHijos; }
            set { _numeroHijos = value; }
        }
    }

}
