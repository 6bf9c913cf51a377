/*
 * Holds a TipoReposicionXml as an id, a key and a name, with a NombreRender text chosen from the
 * Id. ListaTipoReposicionXml keeps such items in an ObservableCollection. The class does not
 * derive from PropertyChange, so its setters raise nothing.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoReposicionXml 
    {
        #region Atributos
        int _id;
        int _clave;
        string _nombre;
        #endregion

        #region Constructores
        public TipoReposicionXml()
        {}
        #endregion

        #region Propiedades
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
            }
        }

        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
            }
        }

        public string NombreRender
        {
            get
            {
                // The label comes from Id, not from Clave or the stored Nombre. Ids 1 to 4 map to
                // the fixed texts below, and any other Id, including 0 on a new instance, gives an
                // empty string.
                switch (this.Id)
                {
                    case 1:
                        return "Todo";
                    case 2:
                            return "Sólo IVA";
                    case 3:
                        return "50%";
                    case 4:
                        return "Especial";
                    default:
                        return "";
                }
              
            }
        }

        #endregion

    }
    #region Lista
    public class ListaTipoReposicionXml : ObservableCollection<TipoReposicionXml>
    {
    }
    #endregion
}
