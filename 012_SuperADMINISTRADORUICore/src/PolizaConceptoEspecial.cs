/*
 * Holds a PolizaConceptoEspecial as an id, a numeric key and a name, and
 * ListaPolizaConceptoEspecial keeps such items in an ObservableCollection. The class does not
 * derive from PropertyChange, so its setters only store values and announce nothing.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    #region Clase que hace referencia a CONCEPTOS ESPECIALES DE POLIZAS
    public class PolizaConceptoEspecial 
    {
        #region Atributos
        int _id;
        int _clave;
        string _nombre;
        #endregion

        #region Constructores
        public PolizaConceptoEspecial()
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
        #endregion
    }
    #endregion

    #region Clase que hace referencia a LISTA DE CONCEPTOS ESPECIALES DE POLIZAS
    /// <summary>
    /// Adding or removing items raises CollectionChanged, but renaming an existing item raises
    /// nothing.
    /// </summary>
    public class ListaPolizaConceptoEspecial : ObservableCollection<PolizaConceptoEspecial> { }
    #endregion

}
