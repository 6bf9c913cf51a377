/*
 * Holds one bindable line of a SalidaEntradaVehiculoCargaEntrega: the Articulo, the quantities out
 * and in, the UnidadMedida and its name, and a Comentario. Setters store the value and call
 * RaisePropertyChange, except Seleccionado, which only stores. The read-only Render properties are
 * recomputed on every read, giving null-safe text for the Articulo's Clave and Nombre and
 * formatted quantities. Setting a source property raises only that property's name, not the Render
 * name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Proxy del entidad SalidaEntradaVehiculoCargaEntregaDetalle
    /// </summary>
    public class SalidaEntradaVehiculoCargaEntregaDetalle : PropertyChange 
    {
        long _id;
        bool _seleccionado;
        /// <summary>
        /// This field is public, so code can assign it directly without going through the property
        /// setter and its RaisePropertyChange call.
        /// </summary>
        public SalidaEntradaVehiculoCargaEntrega _salidaEntradaVehiculoCargaEntrega;
        ArticuloDTO _articulo;
        decimal _cantidadSalida;
        decimal _cantidadEntrada;
        /// <summary>
        /// UnidadMedida and UnidadMedidaNombre are stored apart; setting the unit does not fill in
        /// its name.
        /// </summary>
        UnidadMedida _unidadMedida;
        string _unidadMedidaNombre;
        string _comentario;

        public long Id
        {
            set { _id = value; RaisePropertyChange("Id"); }
            get { return _id; }
        }

        public bool Seleccionado
        {
            set { _seleccionado = value; }
            get { return _seleccionado; }
        }

        public SalidaEntradaVehiculoCargaEntrega SalidaEntradaVehiculoCargaEntrega
        {
            set { _salidaEntradaVehiculoCargaEntrega = value; RaisePropertyChange("SalidaEntradaVehiculoCargaEntrega"); }
            get { return _salidaEntradaVehiculoCargaEntrega; }
        }

        public ArticuloDTO Articulo
        {
            set { _articulo = value; RaisePropertyChange("Articulo"); }
            get { return _articulo; }
        }

        public decimal CantidadSalida
        {
            set { _cantidadSalida = value; RaisePropertyChange("CantidadSalida"); }
            get { return _cantidadSalida; }
        }

        public decimal CantidadEntrada
        {
            set { _cantidadEntrada = value; RaisePropertyChange("CantidadEntrada"); }
            get { return _cantidadEntrada; }
        }

        public UnidadMedida UnidadMedida
        {
            set { _unidadMedida = value; RaisePropertyChange("UnidadMedida"); }
            get { return _unidadMedida; }
        }

        public string UnidadMedidaNombre
        {
            set { _unidadMedidaNombre = value; RaisePropertyChange("UnidadMedidaNombre"); }
            get { return _unidadMedidaNombre; }
        }

        public string Comentario
        {
            set { _comentario = value; RaisePropertyChange("Comentario"); }
            get { return _comentario; }
        }

        public string ClaveArticuloRender
        {
            get
            {
                // Returns an empty string when there is no Articulo or its Clave is null, so the
                // property never yields null.
                if (Articulo == null)
                {
                    return "";
                }
                else if (Articulo.Clave == null)
                {
                    return "";
                }
                else
                {
                    return Articulo.Clave;
                }
            }
        }

        public string DescripcionRender
        {
            get
            {
                if (Articulo != null)
                {
                    if (Articulo.Nombre != null)
                    {
                        // Only "\n" is replaced by a space, which keeps the name on one line:
                        // "A\nB" becomes "A B". A "\r" from a "\r\n" pair stays in place.
                        return Articulo.Nombre.Replace("\n", " ");
                    }
                    else
                    {
                        return "";
                    }
         }
                else
                {
                    return "";
                }
            }
        }

        public string CantidadSalidaRender
        {
            get
            {
                // The format groups thousands and shows two to six decimals, rounding beyond six,
                // with the current culture's separators. Under en-US, 1234.5 gives "1,234.50" and
                // 0.1234567 gives "0.123457".
                return CantidadSalida.ToString("#,##0.00####");
            }
        }

        public string CantidadEntradaRender
        {
            get
            {
                return CantidadEntrada.ToString("#,##0.00####");
            }
        }

        public string AgregarComentario
        {
            get
            {
                // Returns a fixed relative image path, the same for every line.
                return "Content/Imagenes/comment_add.png";
            }
        }


    }

    /// <summary>
    /// Proxy de la lista de entidad SalidaEntradaVehiculoCargaEntregaDetalle
    /// </summary>
    public class ListaSalidaEntradaVehiculoCargaEntregaDetalle : ObservableCollection<SalidaEntradaVehiculoCargaEntregaDetalle> 
    {
        public ListaSalidaEntradaVehiculoCargaEntregaDetalle() { }
    }
}
