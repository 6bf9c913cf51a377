/*
 * Extends AnalisisProyectoCalculo with a project account, a concept text and a tooltip text, each
 * a DataContract data member; whatever the base class holds is inherited as is.
 */
namespace SuperADMINISTRADOR.Core
{
    [System.Runtime.Serialization.DataContract]
    public class AnalisisProyectoCuenta:AnalisisProyectoCalculo
    {
        private CuentaProyecto _cuenta;
        private string _concepto;
        /// <summary>
        /// Plain text kept as set; nothing here builds it from Cuenta or Concepto.
        /// </summary>
        private string _Tooltip;

        public AnalisisProyectoCuenta()
        { 
        }

        [System.Runtime.Serialization.DataMember]
        public CuentaProyecto Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string Tooltip
        {
            get { return _Tooltip; }
            set { _Tooltip = value; }
        }
    }
}
