/*
 * Ties an article to a branch, a company and a ClasificacionVentaTipos value, with two decimal
 * figures, a modification date, an Id and a Clave, all set through properties that call
 * RaisePropertyChange. Read-only Render properties turn the referenced objects and the decimals
 * into display text, and give empty text when a reference is null. The List class collects these
 * rows in an ObservableCollection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ClasificacionProductosSucursal : PropertyChange
    {
        private int _id;
        private int _clave;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ArticuloServicio _articulo;
        private ClasificacionVentaTipos _clasificacionProductos;
        private decimal _cobertura;
        private decimal _factor;
        private DateTime _fechaModificacion;

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }

        public ClasificacionVentaTipos ClasificacionProductos
        {
            get { return _clasificacionProductos; }
            set { _clasificacionProductos = value; RaisePropertyChange("ClasificacionProductos"); }
        }

        public decimal Cobertura
        {
            get { return _cobertura; }
            set { _cobertura = value; RaisePropertyChange("Cobertura"); }
        }

        public decimal Factor
        {
            get { return _factor; }
            set { _factor = value; RaisePropertyChange("Factor"); }
        }

        public DateTime FechaModificacion
        {
            get { return _fechaModificacion; }
            set { _fechaModificacion = value; RaisePropertyChange("FechaModificacion"); }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }


        /// <summary>
        /// Reads Nombre from the current _sucursal on each get and gives an empty string when there
        /// is no branch. Setting Sucursal raises a change only under "Sucursal", so this text is
        /// not announced on its own.
        /// </summary>
        public string SucursalRender
        {
            get
            {
                string retorno = "";
                if (this._sucursal != null)
                {
                    retorno = this._sucursal.Nombre;
                }
                return retorno;
            }
        }

        public string ClasificacionRender
        {
            get
            {
                string retorno = "";
                if (this._clasificacionProductos != null)
                {
                    retorno = this._clasificacionProductos.Nombre;
                }
                return retorno;
            }
        }

        /// <summary>
        /// The custom format has only optional digits: 0 gives an empty string, 12.5 gives "12.5"
        /// and 1234.567 gives "1234.57". The decimal separator follows the current culture.
        /// </summary>
        public string CoberturaRender
        {
            get { return this._cobertura.ToString("###.##"); }
        }

        /// <summary>
        /// The format keeps at least one integer digit and two decimals, so 0 gives "0.00" and 1.5
        /// gives "1.50".
        /// </summary>
        public string FactorRender
        {
            get
            {
                string retorno = "0";
                retorno = this._factor.ToString("##0.00");
                return retorno;
            }
        }

        public ClasificacionProductosSucursal()
        { }

        /// <summary>
        /// Sets only Id and Clave, straight into the fields, so the references stay null.
        /// SucursalRender and ClasificacionRender return empty text until those references are set.
        /// </summary>
        public ClasificacionProductosSucursal(int id, int clave)
        {
            this._id = id;
            this._clave = clave;
        }
    }

    #region Colección del objeto ListaClasificacionProductosSucursal
    public class ListaClasificacionProductosSucursal : ObservableCollection<ClasificacionProductosSucursal>
    {
    }
    #endregion

}
