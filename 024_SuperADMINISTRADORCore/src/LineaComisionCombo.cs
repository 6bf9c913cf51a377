/*
 * A lighter Nivel subtype that refers to its parent by the nullable IdPadre number instead of
 * holding a LineaComision object. IdNivel and NumeroHijos are stored as plain ints. All members,
 * inherited ones included, are serialized.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class LineaComisionCombo : Nivel
    {
        #region Miembros
        /// <summary>
        /// May be null. Nothing checks that a non-null value names an existing record.
        /// </summary>
        private int? _idPadre;
        private int _idNivel;
        private int _numeroHijos;
        #endregion

        #region Constructor
        public LineaComisionCombo()
        { }
        #endregion

        #region Propiedades
        [DataMember]
        public int? IdPadre
        {
            get { return _idPadre; }
            set { _idPadre = value; }
        }

        [DataMember]
        public int IdNivel
        {
            get { return _idNivel; }
            set { _idNivel = value; }
        }

        [DataMember]
        public int NumeroHijos
        {
            get { return _numeroHijos; }
            set { _numeroHijos = value; }
        }
        #endregion

    }
}
