/*
 * Defines a notifying Id/Clave/Nombre model named EsquemaCFD and a named ObservableCollection of
 * it. Each setter stores the value and then calls RaisePropertyChange with its own property name.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace SuperADMINISTRADOR.UI.Core
{
   public  class EsquemaCFD : PropertyChange
    {
        #region Propiedades
        private int _id;
        private int _clave;
        private string _nombre;
        #endregion

        #region Propiedades Get/Set
        /// <summary>
        /// The properties are virtual, so a subclass can override them. An override that skips the
        /// base setter also skips the RaisePropertyChange call.
        /// </summary>
        public virtual int Id
        {
            get { return _id; }
            set
            {
                _id = value;
               
                RaisePropertyChange("Id");
            }
        }
        
        public virtual int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                
                RaisePropertyChange("Clave");
            }
        }
        public virtual string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;

                RaisePropertyChange("Nombre");
            }
        }
        
        #endregion
    }
    /// <summary>
    /// Named list type with no members beyond an empty constructor.
    /// </summary>
    public class ListaEsquemaCFD : ObservableCollection<EsquemaCFD>
    {
        public ListaEsquemaCFD()
        {

        }
    }
}
