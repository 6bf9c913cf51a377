/*
 * Holds company, branch, parent and level identifiers plus a child count for a combo entry that
 * extends Nivel. The DataContract and DataMember attributes let DataContractSerializer include
 * these five properties, and each is a plain field-backed get/set with no checks or derived
 * values.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ActivoFijoCombo:Nivel
    {
        #region Miembros
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// Nullable, so an entry can have no parent id, and null stays distinct from zero.
        /// </summary>
        private int? _idPadre;
        private int _idNivel;
        private int _numeroHijos;
        #endregion

        #region Propiedades
        [DataMember]
        public int IdEmpresa
        {
            get
            {
                return _idEmpresa;
            }
            set
            {
                _idEmpresa = value;
            }
        }

        [DataMember]
        public int IdSucursal
        {
            get
            {
                return _idSucursal;
            }
            set
            {
                _idSucursal = value;
            }
        }

        [DataMember]
        public int? IdPadre
        {
            get
            {
                return _idPadre;
            }
            set
            {
                _idPadre = value;
            }
        }

        [DataMember]
        public int IdNivel
        {
            get
            {
                return _idNivel;
            }
            set
            {
                _idNivel = value;
            }
        }

        /// <summary>
        /// Set by callers only; nothing here counts or derives it from other entries.
        /// </summary>
        [DataMember]
        public int NumeroHijos
        {
            get
            {
                return _numeroHijos;
            }
            set
            {
                _numeroHijos = value;
            }
        }
        #endregion 
    }
}
