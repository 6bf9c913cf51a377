/*
 * Holds one catalog entry with an integer Id, a text Clave, a Descripcion, and a validity range
 * from FechaInicioVigencia to FechaFinVigencia. Each setter stores its value and then passes the
 * property name to RaisePropertyChange. Listacp_DocumentoAduanero collects the entries.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Clase para Documento Aduanero en Catálogo de Sistema
    /// </summary>
    public class cp_DocumentoAduanero : PropertyChange
    {
        #region Variables Privadas
        private int _id;
        /// <summary>
        /// Clave is a string, so keys keep any leading zeros or letters exactly as given.
        /// </summary>
        private String _clave;
        private String _descripcion;
        /// <summary>
        /// Both validity dates are non-nullable, so until they are set they hold DateTime's default
        /// value. This class does not check that the start date is on or before the end date.
        /// </summary>
        private DateTime _fechaInicioVigencia;
        private DateTime _fechaFinVigencia;
        #endregion
        
        #region Propiedades Publicas
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        public String Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }
        public String Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; RaisePropertyChange("Descripcion"); }
        }
        public DateTime FechaInicioVigencia
        {
            get { return _fechaInicioVigencia; }
            set { _fechaInicioVigencia = value; RaisePropertyChange("FechaInicioVigencia"); }
        }
        public DateTime FechaFinVigencia
        {
            get { return _fechaFinVigencia; }
            set { _fechaFinVigencia = value; RaisePropertyChange("FechaFinVigencia"); }
        }
        #endregion
    }
    /// <summary>
    /// An ObservableCollection of cp_DocumentoAduanero with only a parameterless constructor.
    /// </summary>
    public class Listacp_DocumentoAduanero : System.Collections.ObjectModel.ObservableCollection<cp_DocumentoAduanero>
    {
        public Listacp_DocumentoAduanero()
        { }
    }
}
