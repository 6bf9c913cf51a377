/*
 * Represents one voucher-type catalog entry: an Id, a text Clave, a Nombre and a validity range.
 * All of them serialize through DataMember properties.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class c_TipoDeComprobante
    {
        #region Miembros
        	private int _id;
			/// <summary>
			/// Clave is a string, so codes compare as text, and leading zeros or letters are kept
			/// as given.
			/// </summary>
			private string _clave;
			private string _nombre;
			private DateTime _fechaInicioVigencia;
			/// <summary>
			/// FechaFinVigencia is nullable while FechaInicioVigencia is not. Code that reads the
			/// end must handle null, and an unset start is DateTime.MinValue.
			/// </summary>
			private DateTime? _fechaFinVigencia;
        #endregion

        #region Propiedades
        	[DataMember]
            public int Id
            {
            get { return _id;}
            set { _id = value; }
            }
            
            [DataMember]
            public string Clave
            {
            get { return _clave;}
            set { _clave = value; }
            }
            
            [DataMember]
            public string Nombre
            {
            get { return _nombre;}
            set { _nombre = value; }
            }
            
            [DataMember]
            public DateTime FechaInicioVigencia
            {
            get { return _fechaInicioVigencia;}
            set { _fechaInicioVigencia = value; }
            }
            
            [DataMember]
            public DateTime? FechaFinVigencia
            {
            get { return _fechaFinVigencia;}
            set { _fechaFinVigencia = value; }
            }
        #endregion

        #region Constructor
        public c_TipoDeComprobante() { }
        #endregion

        #region Metodos
        #endregion
    }
}
