/*
 * A bindable folio type with an Id, a numeric Clave and a Nombre, where each setter stores its
 * value and raises a change notification with the property's name. ListaTipoFolio holds these in
 * an ObservableCollection for bound lists.
 */
using System.Windows;
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Controls.Data;
using System.Xml.Serialization;
using SuperADMINISTRADOR.Support;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
	public class TipoFolio :PropertyChange
	{


    private int _id;
   /// <summary>
   ///  Id
    /// </summary>
    public int Id
    {
      get {return this._id; }
      set
      {
        this._id = value;
        // The notification string must match the property name exactly, or bound controls will not
        // refresh.
        this.RaisePropertyChange("Id");
      }
    }

    private int _clave;
    /// <summary>
    ///  Clave del tipo de folio que dependera del tipo de poliza 
    /// </summary>
    public int Clave
    {
      get {return this._clave; }
      set
      {
        this._clave = value;
        this.RaisePropertyChange("Clave");
      }
    }

    private string _nombre;
    /// <summary>
    ///  Nombre del tipo del folio
    /// </summary>
    public string Nombre
    {
      get {return this._nombre; }
      set
      {
        this._nombre = value;
        this.RaisePropertyChange("Nombre");
      }
    }


    
	/// <summary>
	/// The constructor leaves Id and Clave at 0 and Nombre null.
	/// </summary>
	public TipoFolio()
	{
	}

	}




	public class ListaTipoFolio: ObservableCollection<TipoFolio>
	{
	}
}
