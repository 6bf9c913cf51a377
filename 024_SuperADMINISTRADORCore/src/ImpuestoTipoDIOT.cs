/*
 * Serializable lookup record of id, integer key and name. Clave and Nombre also carry Description
 * attributes that hold a label and a number separated by a vertical bar.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ImpuestoTipoDiot
    {
        private int _id;

        private int _clave;
        private string _nombre;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        [Description("Clave|6")]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        [Description("Nombre|60")]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        /// <summary>
        /// Leaves Id and Clave at 0 and Nombre null.
        /// </summary>
        public ImpuestoTipoDiot() { }

        /// <summary>
        /// Writes the three backing fields directly; the property setters add nothing, so the
        /// effect is the same as assigning the properties.
        /// </summary>
        public ImpuestoTipoDiot(int id, int clave, string nombre, string letra)
        {
            this._id = id;

            this._clave = clave;
            this._nombre = nombre;
        }
    }
}
