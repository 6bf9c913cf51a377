/*
 * A term catalog entry with Id, Clave and Nombre, where each setter calls RaisePropertyChange with
 * its own name. ListaPlazo is the collection type for these entries.
 */
namespace SuperADMINISTRADOR.UI.Core
{
   public class Plazo :PropertyChange
    {
        #region Propiedades

        private int _id;
        private int _clave;
        private string _nombre;

        public int Id
        {
            get { return _id; }
            set { _id = value;
            RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value;
            RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value;
            RaisePropertyChange("Nombre");
            }
        }

        #endregion
    }

   /// <summary>
   /// Adds nothing to ObservableCollection except an empty constructor, so add, remove and reset
   /// notifications all come from the base class.
   /// </summary>
   public class ListaPlazo: System.Collections.ObjectModel.ObservableCollection<Plazo>
   {
       public ListaPlazo()
       {
       }
   }
}
