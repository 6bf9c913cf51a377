/*
 * Represents one line of a CargaEntrega: order, ComprobanteDetalleId, an ArticuloDTO, quantity and
 * original quantity, unit of measure, four numbered unit and value conversion slots, a conversion
 * option, FormaPago text and a list of requisition details. Most setters raise a change
 * notification named after the property; CargaEntrega, DetalleRequisiciones, FormaPago and
 * ObservacionesFormaPago only store the value. The Render properties compute display text on each
 * read and have empty setters, so writes to them are dropped. ListaCargaEntregaDetalle collects
 * the lines.
 */
using System;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.FX;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CargaEntregaDetalle:PropertyChange
    {
        public CargaEntregaDetalle()
        {
        }

        /// <summary>
        /// Id and ComprobanteDetalleId are Int64, while Orden is an int.
        /// </summary>
        private Int64 _id;

        public Int64 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        private int _orden;

        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }

        private Int64 _comprobanteDetalleId;

        public Int64 ComprobanteDetalleId
        {
            get { return _comprobanteDetalleId; }
            set
            {
                _comprobanteDetalleId = value;
                RaisePropertyChange("ComprobanteDetalleId");
            }
        }

        /// <summary>
        /// Setting this raises no notification, so a view bound to CargaEntrega is not told when it
        /// changes.
        /// </summary>
        private CargaEntrega _cargaEntrega;

        public CargaEntrega CargaEntrega
        {
            get { return _cargaEntrega; }
            set { _cargaEntrega = value; }
        }

        private ArticuloDTO _articulo;

        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }

        /// <summary>
        /// Returns Articulo.Nombre, or "" when Articulo is null. The setter is empty, so assigned
        /// values are dropped. Changing Articulo raises only "Articulo", not "ArticuloRender".
        /// </summary>
        public string ArticuloRender
        {
            get 
            {
                string valorRetornar="";
                if(Articulo != null)
                {
                    valorRetornar = Articulo.Nombre;
                }
                return valorRetornar;
            }
            set
            {
            }
        }

        private decimal _cantidad;

        public decimal Cantidad
        {
            get { return _cantidad; }
            set
            {
                _cantidad = value;
                RaisePropertyChange("Cantidad");
            }
        }

        private string _textoRequisicion;

        public string TextoRequisicion
        {
            // The getter always returns the fixed text "Requisiciones"; the value stored by the
            // setter is never read back in this class.
            get { return "Requisiciones"; }
            set
            {
                _textoRequisicion = value;
                RaisePropertyChange("TextoRequisicion");
            }
        }

        /// <summary>
        /// Independent of Cantidad; nothing here copies one into the other or compares them.
        /// </summary>
        private decimal _cantidadOriginal;

        public decimal CantidadOriginal
        {
            get { return _cantidadOriginal; }
            set
            {
                _cantidadOriginal = value;
                RaisePropertyChange("CantidadOriginal");
            }
        }

        /// <summary>
        /// Not created by the constructor, so it is null until assigned, and assigning it raises no
        /// notification.
        /// </summary>
        private ListaCargaEntregaDetalleRequisicion _detalleRequisiciones;

        public ListaCargaEntregaDetalleRequisicion DetalleRequisiciones
        {
            get { return _detalleRequisiciones; }
            set { _detalleRequisiciones = value; }
        }

        private UnidadMedida _unidadMedida;

        public UnidadMedida UnidadMedida
        {
            get { return _unidadMedida; }
            set
            {
                _unidadMedida = value;
                RaisePropertyChange("UnidadMedida");
            }
        }

        /// <summary>
        /// Same pattern as ArticuloRender: the unit's Nombre, or "" when UnidadMedida is null.
        /// Assigned values are discarded.
        /// </summary>
        public string UnidadMedidaRender
        {
            get 
            {
                string valorRetornar = "";
                if (this.UnidadMedida != null)
                {
                    valorRetornar = this.UnidadMedida.Nombre;
				}

                return valorRetornar;
            }
            set 
            { 
            }
        }

        /// <summary>
        /// "#,##0.####" shows up to four decimals and drops trailing zeros: 1234.5 reads "1,234.5",
        /// 2 reads "2", and 0.123456 is rounded to "0.1235".
        /// </summary>
        public string CantidadRender
        {
            get
            {
                return Cantidad.ToString("#,##0.####");
            }
            set
            {
            }
        }

        /// <summary>
        /// The four UnidadMedida slots and ConversionValor1 to 4 match only by their numbers; this
        /// class keeps no link or check between a unit and its value.
        /// </summary>
        private UnidadMedida _conversionUnidad1;

        public UnidadMedida ConversionUnidad1
        {
            get { return _conversionUnidad1; }
            set
            {
                _conversionUnidad1 = value;
                RaisePropertyChange("ConversionUnidad1");
            }
        }

        private UnidadMedida _conversionUnidad2;

        public UnidadMedida ConversionUnidad2
        {
            get { return _conversionUnidad2; }
            set
            {
                _conversionUnidad2 = value;
                RaisePropertyChange("ConversionUnidad2");
            }
        }

        private UnidadMedida _conversionUnidad3;

        public UnidadMedida ConversionUnidad3
        {
            get { return _conversionUnidad3; }
            set
            {
                _conversionUnidad3 = value;
                RaisePropertyChange("ConversionUnidad3");
            }
        }

        private UnidadMedida _conversionUnidad4;

        public UnidadMedida ConversionUnidad4
        {
            get { return _conversionUnidad4; }
            set
            {
                _conversionUnidad4 = value;
                RaisePropertyChange("ConversionUnidad4");
            }
        }

        private decimal _conversionValor1;

        public decimal ConversionValor1
        {
            get { return _conversionValor1; }
            set
            {
                _conversionValor1 = value;
                RaisePropertyChange("ConversionValor1");
            }
        }

        private decimal _conversionValor2;

        public decimal ConversionValor2
        {
            get { return _conversionValor2; }
            set
            {
                _conversionValor2 = value;
                RaisePropertyChange("ConversionValor2");
            }
        }

        private decimal _conversionValor3;

        public decimal ConversionValor3
        {
            get { return _conversionValor3; }
            set
            {
                _conversionValor3 = value;
                RaisePropertyChange("ConversionValor3");
            }
        }

        private decimal _conversionValor4;

        public decimal ConversionValor4
        {
            get { return _conversionValor4; }
            set
            {
                _conversionValor4 = value;
                RaisePropertyChange("ConversionValor4");
            }
        }

        /// <summary>
        /// Defaults to false until assigned.
        /// </summary>
        private bool _conversionOpcion;

        public bool ConversionOpcion
        {
            get { return _conversionOpcion; }
            set
            {
                _conversionOpcion = value;
                RaisePropertyChange("ConversionOpcion");
            }
        }

        /// <summary>
        /// FormaPago and ObservacionesFormaPago are plain stored strings that raise no
        /// notification.
        /// </summary>
        private string _formaPago;

        public string FormaPago
        {
            get { return _formaPago; }
            set 
            { 
                _formaPago = value;
            }
        }

        private string _observacionesFormaPago;

        public string ObservacionesFormaPago
        {
            get { return _observacionesFormaPago; }
            set { _observacionesFormaPago = value; }
        }
    }

    public class ListaCargaEntregaDetalle : ObservableCollection<CargaEntregaDetalle>
    {
        public ListaCargaEntregaDetalle()
        { 
        }
    }
}
