/*
 * Describes one node of a configurable tree. Each item has a kind from enumTipoConfEdoRes, a
 * Detalle list of child items, a few boolean flags and a tool-tip string. ImgSourceRender turns
 * the kind into an icon loaded from a resource path in the SuperADMINISTRADOR.UI assembly, unless
 * NoObtenerImg is non-zero. Most setters call RaisePropertyChange, but those of Tipo, Detalle and
 * NoObtenerImg do not, so a binding on ImgSourceRender is not told when the kind or the image
 * switch changes.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;
using System.Windows.Media;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ItemConfigEdoRes : PropertyChange
    {
        #region privateProps
        int _id;
        int _clave;
        string _nombre;
        enumTipoConfEdoRes _tipo;
        ListaItemConfigEdoRes _detalle;
        string _toolTipRender;
        /// <summary>
        /// Zero means the icon is built. Any other value makes ImgSourceRender return null.
        /// </summary>
        int _noObtenerImg;
        bool _aplicaResultadoEjercicio;
        bool _usarSaldoAlMomento;
        bool _esVenta;
        bool _cuentaSubCuenta;
        #endregion privateProps

        #region Constructor

        public ItemConfigEdoRes()
        {
            _noObtenerImg = 0;
        }

        #endregion Constructor

        #region pubicProps

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        public enumTipoConfEdoRes Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        /// <summary>
        /// Child items form the next level of the tree. The list starts null, so a leaf may have no
        /// list at all.
        /// </summary>
        public ListaItemConfigEdoRes Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        public string ToolTipRender
        {
            get { return _toolTipRender; }
            set { _toolTipRender = value; RaisePropertyChange("ToolTipRender"); }
        }

        public int NoObtenerImg
        {
            get { return _noObtenerImg; }
            set { _noObtenerImg = value; }
        }

        /// <summary>
        /// Starts from the icon folder and appends one file name per case; a Tipo with no matching
        /// case leaves only the folder path. The relative URI uses the pack form naming the
        /// resource assembly and its component path. Every read creates a new BitmapImage, so two
        /// reads never return the same instance.
        /// </summary>
        public ImageSource ImgSourceRender
        {
            get 
            {
                string pathImagen = "/SuperADMINISTRADOR.UI;component/Content/css/iconos/EstadoResultados/";
                switch (Tipo)
                {
                    case enumTipoConfEdoRes.Balance:
                        pathImagen += "Balance.png";
                        break;
	                case enumTipoConfEdoRes.EstadoResultado:
                        pathImagen += "EstadoResultados.png";
                        break;
                    case enumTipoConfEdoRes.Rubro:
                        pathImagen += "Rubro.png";
                        break;
                    case enumTipoConfEdoRes.SubRubro:
                        pathImagen += "SubRubro.png";
                        break;
                    case enumTipoConfEdoRes.SubSubRubro:
				        pathImagen += "SubSubRubro.png";
                        break;
                    case enumTipoConfEdoRes.CuentaContable:
                        pathImagen += "CuentaContable.png";
                        break;
                }
                if (_noObtenerImg == 0)
                    return new BitmapImage(new Uri(pathImagen, UriKind.Relative));
                else
                    return null;
            }
            // Assignments are accepted and discarded, because the value always comes from Tipo and
            // NoObtenerImg.
            set{}
        }

        public bool AplicaResultadoEjercicio
        {
            get { return _aplicaResultadoEjercicio; }
            set{ _aplicaResultadoEjercicio = value; RaisePropertyChange("AplicaResultadoEjercicio"); }
        }

        public bool UsarSaldoAlMomento
        {
            get { return _usarSaldoAlMomento; }
            set { _usarSaldoAlMomento = value; RaisePropertyChange("UsarSaldoAlMomento"); }
        }

        public bool EsVenta
        {
            get { return _esVenta; }
            set { _esVenta = value; RaisePropertyChange("EsVenta"); }
        }

        public bool CuentaSubCuenta
        {
            get { return _cuentaSubCuenta; }
            set { _cuentaSubCuenta = value; RaisePropertyChange("CuentaSubCuenta"); }
        }

    #endregion pubicProps

    }

    /// <summary>
    /// Collection type used for Detalle. It adds no members.
    /// </summary>
    public class ListaItemConfigEdoRes : ObservableCollection<ItemConfigEdoRes>
    {

    }
}
