/*
 * Serializable description of a level structure scoped to a company and branch. It combines a
 * numeric type, a catalog number, a structure string and a list of level labels. All seven members
 * are DataMember properties over private fields, with no validation or defaults.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {
    [DataContract]
    public class EstructuraNivel {
        #region Atributos

        private int _id;

        private EmpresaSesion _empresa;

        private SucursalSesion _sucursal;

        /// <summary>
        /// Plain int with no enforced range, so any value, including 0, is accepted.
        /// </summary>
        private int _tipo;

        private ConceptoGastoNumeroCatalogo _numeroCatalogo;

        /// <summary>
        /// Kept as free text that this class neither parses nor checks against NombresNiveles, so
        /// the two can disagree.
        /// </summary>
        private string _estructura;

        /// <summary>
        /// Null until assigned. The property hands out this same list instance, so edits made
        /// through it change this object.
        /// </summary>
        private IList<EtiquetaNivel> _nombresNiveles;

        #endregion

        #region Propiedades

        [DataMember]
        public int Id {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public EmpresaSesion Empresa {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public SucursalSesion Sucursal {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public int Tipo {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember]
        public ConceptoGastoNumeroCatalogo NumeroCatalogo {
            get { return _numeroCatalogo; }
            set { _numeroCatalogo = value; }
        }

        [DataMember]
        public string Estructura {
            get { return _estructura; }
            set { _estructura = value; }
        }

        [DataMember]
        public IList<EtiquetaNivel> NombresNiveles {
            get { return _nombresNiveles; }
            set { _nombresNiveles = value; }
        }
        #endregion
    }
}
