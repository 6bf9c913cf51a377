/*
 * Declares a serializable record pairing an Anio and a Mes with an ArticuloDTO and a decimal
 * Cantidad, plus an observable list of these records. The record has no behaviour beyond plain
 * get/set properties.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
#region Using SuperAdministrador
using SuperADMINISTRADOR.Core;
#endregion Using SuperAdministrador


namespace SuperADMINISTRADOR.Core
{
    #region ProduccionProgramar
    [DataContract()]
    public class ProduccionProgramar
    {
        #region Constructor
        public ProduccionProgramar()
        {
        }
        #endregion Constructor

        #region Miembros de Datos

        private int _id;
        private int _anio;
        /// <summary>
        /// Mes and Anio are plain ints with no range check, so a Mes of 0 or 13 is stored as given.
        /// </summary>
        private int _mes;
        /// <summary>
        /// Articulo starts as null until assigned. The serializer writes it as a nested member, or
        /// as nil when it is null.
        /// </summary>
        private ArticuloDTO _articulo;             
        private decimal _cantidad;          

        #endregion Miembros de Datos

        #region propiedades

        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        [DataMember()]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        [DataMember()]
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        [DataMember()]
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }
        
        #endregion propiedades
    }
    #endregion ProduccionProgramar

    #region ListaProduccionProgramar
    /// <summary>
    /// Raises CollectionChanged on add, remove, replace, move and clear. Editing an item's
    /// properties raises nothing, because ProduccionProgramar sends no change notifications.
    /// </summary>
    public class ListaProduccionProgramar : ObservableCollection<ProduccionProgramar>
    {
        public ListaProduccionProgramar()
        {
        }
    }
    #endregion ListaProduccionProgramar
}
