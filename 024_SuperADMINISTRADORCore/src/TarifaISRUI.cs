/*
 * Holds one row per person for a tax rate report, with an RFC, a name, an optional date, and three
 * decimal amounts: Base, Pagos and Retenciones. All seven members are DataMembers behind plain
 * get/set properties, and the empty constructor sets nothing.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TarifaISRUI
    {
        #region Members

        int _id;
		string _rFC;
		string _nombre;
		/// <summary>
		/// Nullable, so a row can exist with no date. The decimals default to 0, and nothing here
		/// derives Retenciones from Base or Pagos.
		/// </summary>
		DateTime? _fecha;
		decimal _base;
		decimal _pagos;
		decimal _retenciones;

        #endregion
        #region Constructor
        public TarifaISRUI():base()
        {
        }
        #endregion
        #region Properties
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public string RFC
        {
            get { return _rFC; }
            set { _rFC = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public decimal Base
        {
            get { return _base; }
            set { _base = value; }
        }
        [DataMember]
        public decimal Pagos
        {
            get { return _pagos; }
            set { _pagos = value; }
        }
        [DataMember]
        public decimal Retenciones
        {
            get { return _retenciones; }
            set { _retenciones = value; }
        }
        #endregion 

    }
}
