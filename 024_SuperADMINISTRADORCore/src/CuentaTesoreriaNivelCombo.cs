/*
 * Represents the same treasury account node as CuentaTesoreriaNivel, but in flat form. Each
 * related entity is reduced to its integer key, which keeps nested object graphs out of the
 * serialized data. Of the remaining data it carries only the accounting code and the child count;
 * it has no second or IVA code, no level numbers and no IVAComisiones.
 */
namespace SuperADMINISTRADOR.Core {
    using System.Runtime.Serialization;

    /// <summary>
    /// Clase de cuentas de tesoreria
    /// </summary>
    [DataContract]
    public class CuentaTesoreriaNivelCombo : Nivel {
        #region propiedades
        /// <summary>
        /// Non-nullable keys default to 0, so an unset company, branch or account type reads as 0,
        /// not null.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// The nullable keys make these links optional; a null IdPadre means the node has no
        /// parent, and a null IdMoneda or IdBanco means no currency or bank is set.
        /// </summary>
        private int? _idPadre;
        private int _idTipoCuentaTesoreria;
        private int? _idMoneda;
        private int? _idBanco;
        private string _codigoContable;
        private int _numeroHijos;

        /// <summary>
        /// constructor
        /// </summary>
        public CuentaTesoreriaNivelCombo() {
        }

        /// <summary>
        /// sobrecarga
        /// </summary>
        /// <param name="id"></param>
        public CuentaTesoreriaNivelCombo(int id) {
            // Only Id, inherited from Nivel, is preset; all other keys stay 0 or null until
            // assigned.
            this.Id = id;
        }

        /// <summary>
        /// empresa
        /// </summary>
        [DataMember]
        public int IdEmpresa {
            get { return this._idEmpresa; }
            set { this._idEmpresa = value; }
        }

        /// <summary>
        /// sucursal
        /// </summary>
        [DataMember]
        public int IdSucursal {
            get { return this._idSucursal; }
            set { this._idSucursal = value; }
        }

        /// <summary>
        /// padre
        /// </summary>
        [DataMember]
        public int? IdPadre {
            get { return this._idPadre; }
            set { this._idPadre = value; }
        }

        /// <summary>
        /// tipo
        /// </summary>
        [DataMember]
        public int IdTipoCuentaTesoreria {
            get { return this._idTipoCuentaTesoreria; }
            set { this._idTipoCuentaTesoreria = value; }
        }

        /// <summary>
        /// moneda
        /// </summary>
        [DataMember]
        public int? IdMoneda {
            get { return this._idMoneda; }
            set { this._idMoneda = value; }
        }

        /// <summary>
        /// banco
        /// </summary>
        [DataMember]
        public int? IdBanco {
            get { return this._idBanco; }
            set { this._idBanco = value; }
        }

        /// <summary>
        /// codigo contable
        /// </summary>
        [DataMember]
        public string CodigoContable {
            get { return this._codigoContable; }
            set { this._codigoContable = value; }
        }

        /// <summary>
        /// Número de hijos
        /// </summary>
        [DataMember]
        public int NumeroHijos {
            get { return this._numeroHijos; }
            set { this._numeroHijos = value; }
        }
        #endregion
    }
}
