/*
 * Describes a map as a serializable record: identity (Id, Clave), a name, a grid size given by
 * Columnas and Filas, an image reference, a server file name and a list of MapaDetalle entries.
 * Every member is a data member, so the whole object, including its detail list, travels through
 * data-contract serialization.
 */
using System.Collections.Generic;
using Ar = VelleLio.Infraestructure;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Mapa
    /// </summary>
    [DataContract]
    public class Mapa
    {
        #region Atributos y Propiedades

        
        private int _id;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
                
        private int _clave;

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
                
        private string _nombre;

		[DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        /// <summary>
        /// Columnas and Filas are stored as given; nothing here checks them against the number or
        /// positions of the entries in Detalle, or rejects zero or negative values.
        /// </summary>
        private int _columnas;

        [DataMember]
        public int Columnas
        {
            get { return _columnas; }
            set { _columnas = value; }
        }

        private int _filas;

        [DataMember]
        public int Filas
        {
            get { return _filas; }
            set { _filas = value; }
        }

        private string _imagen;

        [DataMember]
        public string Imagen
        {
            get { return _imagen; }
            set { _imagen = value; }
        }

        /// <summary>
        /// Detalle starts as null, so callers must assign a list before adding entries.
        /// </summary>
        private IList<MapaDetalle> _detalle;

        [DataMember]
        public IList<MapaDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        private string _archivoServidor;

        [DataMember]
        public string ArchivoServidor
        {
            get { return _archivoServidor; }
            set { _archivoServidor = value; }
        }

        #endregion
    }
}
