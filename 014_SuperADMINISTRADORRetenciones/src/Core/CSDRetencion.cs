/*
 * Plain data holder for one certificate record. It carries an identifier and a Clave, a name, a
 * validity window from VigDesde to VigHasta, a serial number, the paths RutaCer and RutaKey, a
 * password and a physical path. Every property only reads or writes its backing field without
 * checks, so nothing ensures VigDesde precedes VigHasta or that any string is non-null.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Retenciones.Core
{
    /// <summary>
    /// With DataContract, only members marked DataMember take part in data contract serialization;
    /// everything else is skipped.
    /// </summary>
    [DataContract]
    public class CSDRetencion
    {

        private int _id;
        private int _clave;
        private string _nombre;
        private DateTime _vigDesde;
        private DateTime _vigHasta;
        private string _noSerie;
        private string _rutaCer;
        private string _rutaKey;
        private string _contrasena;
        private string _rutaFisica;

        public CSDRetencion()
	    {
	    }
        [DataMember]
        public int Id
	    {
		get { return _id;}
		set { _id = value;}
	    }
        [DataMember]
        public int Clave
	    {
		get { return _clave;}
		set { _clave = value;}
	    }
        [DataMember]
        public string Nombre
	    {
		get { return _nombre;}
		set { _nombre = value;}
	    }
        [DataMember]
        public DateTime VigDesde
	    {
		get { return _vigDesde;}
		set { _vigDesde = value;}
	    }
        [DataMember]
        public DateTime VigHasta
	    {
		get { return _vigHasta;}
		set { _vigHasta = value;}
	    }
        [DataMember]
        public string NoSerie
	    {
		get { return _noSerie;}
		set { _noSerie = value;}
	    }
        [DataMember]
        public string RutaCer
	    {
		get { return _rutaCer;}
		set { _rutaCer = value;}
	    }
        [DataMember]
        public string RutaKey
	    {
		get { return _rutaKey;}
		set { _rutaKey = value;}
	    }
        [DataMember]
        public string Contrasena
	    {
		get { return _contrasena;}
		set { _contrasena = value;}
        }

        /// <summary>
        /// This is the only property without DataMember, so it is not serialized and comes back
        /// null after a data contract round trip.
        /// </summary>
        public string RutaFisica
        {
            get { return _rutaFisica; }
            set { _rutaFisica = value; }
        }
    }
}
