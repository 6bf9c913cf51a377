/*
 * Plain parameter holder with a company number, that company's RFC, a year, a month and a level
 * count. It performs no validation and derives no value.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    #region GenerarXMLCuentaContableUI
    [DataContract]
    public class GenerarXMLCuentaContableUI
    {
        #region Atributos
        int _empresa;
        string _empresaRFC;
        int _anio;
        int _mes;
        int _niveles;
        #endregion

        #region Propiedades

        /// <summary>
        /// Leaves Empresa, Anio, Mes and Niveles at 0 and EmpresaRFC null until the caller sets
        /// them.
        /// </summary>
        public GenerarXMLCuentaContableUI()
        {

        }

        [DataMember]
        public int Empresa
        {
            get
            {
                return this._empresa;
            }
            set
            {
                this._empresa = value;
            }
        }

        /// <summary>
        /// Has no DataMember, so EmpresaRFC is dropped during serialization and arrives null on the
        /// other side, while the other four properties are serialized.
        /// </summary>
        public string EmpresaRFC
        {
            get
            {
                return this._empresaRFC;
            }
            set
            {
                this._empresaRFC = value;
            }
        }

        [DataMember]
        public int Anio
        {
            get
            {
                return this._anio;
            }
            set
            {
                this._anio = value;
            }
        }

        /// <summary>
        /// Not range-checked: 0, 13 or a negative month is stored as given, and the same holds for
        /// Anio and Niveles.
        /// </summary>
        [DataMember]
        public int Mes
        {
            get
            {
                return this._mes;
            }
            set
            {
                this._mes = value;
            }
        }

        [DataMember]
        public int Niveles
        {
            get
            {
                return this._niveles;
            }
            set
            {
                this._niveles = value;
            }
        }
        #endregion
    }
    #endregion
}
