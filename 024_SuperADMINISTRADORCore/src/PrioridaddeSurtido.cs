/*
 * Data contract that gives a PrioridaddeSurtido entry an Id, a Clave, a Nombre, the SucursalSesion
 * it refers to and an integer Prioridad. ListaPrioridaddeSurtido collects such entries in an
 * ObservableCollection.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.Web;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class PrioridaddeSurtido
    {
        #region Constructor
        public PrioridaddeSurtido()
        {
        }
        #endregion Constructor

        #region Variables
        /// <summary>
        /// Fields are declared as Int32 and exposed as int. These are the same type, so no
        /// conversion happens.
        /// </summary>
        private Int32 _id;
        private Int32 _clave;
        private string _nombre;
        private SucursalSesion _sucursal;
        private Int32 _prioridad;
        #endregion Variables

        #region Propiedades

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        /// <summary>
        /// Null until assigned; the constructor creates no default.
        /// </summary>
        [DataMember]
        public SucursalSesion Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        /// <summary>
        /// Accepts any int. Nothing here enforces ordering or uniqueness of Prioridad among
        /// entries.
        /// </summary>
        [DataMember]
        public int Prioridad
        {
            get { return _prioridad; }
            set { _prioridad = value; }
        }
        #endregion Propiedades
    }

    public class ListaPrioridaddeSurtido : ObservableCollection<PrioridaddeSurtido>
    {
        public ListaPrioridaddeSurtido() { }
    }
}
