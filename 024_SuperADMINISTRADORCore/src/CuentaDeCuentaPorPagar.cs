/*
 * Serializable record of an account used for payables, pairing an Id, a numeric Clave and a Nombre
 * with its type and a generic-information object, all exposed as DataMember properties. The
 * Description strings pack several values separated by @ and |. This class never reads them, so
 * their meaning depends on whatever inspects the attributes.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using VelleLio.CFD.Core;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CuentaDeCuentaPorPagar
    {
        #region Atributos
        private int _id;
        
        private int _clave;
        
        private string _nombre;
        
        private TipoCuentaDeCuentaPorPagar _tipoCuentaPorPagar;

        /// <summary>
        /// Reference member with no initializer, so it stays null until assigned.
        /// </summary>
        private InformacionGenerica _informacionGenerica;
        #endregion

        #region Propiedades
        [DataMember]
        public int Id
        {
            get{return _id;}
            set{_id= value;}
        }
        [Description("Cta. x Pagar@4@true@0|12")]
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        [Description("Nombre@3@true@1|15")]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        /// <summary>
        /// Unlike the other two Description strings, this one ends with an extra |Nombre part that
        /// names a member.
        /// </summary>
        [Description("Clase@0@true@2|13|Nombre")]
        [DataMember]
        public TipoCuentaDeCuentaPorPagar TipoCuentaDeCuentaPorPagar
        {
            get { return _tipoCuentaPorPagar; }
            set { _tipoCuentaPorPagar = value; }
        }
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }
        #endregion
    }
}
