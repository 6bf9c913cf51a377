/*
 * Holds one summary row: NumeroRegistros and Importe for Vigentes and Cancelados, four
 * ListaComprobante error lists, a Cuadra flag, NombreEmpresa, TipoComprobante and an int Tipo,
 * plus read-only Render texts for display. RespuestaMetaData pairs two lists of these rows,
 * ComprobantesSA and ComprobantesSAT. Nothing here raises change notifications, and the Render
 * properties are computed from the stored values on each read.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ResumenMedaData
    {
        private ListaComprobante _ingresosErrores;
        private ListaComprobante _egresosErrores;
        private ListaComprobante _trasladoErrores;
        private ListaComprobante _pagoErrores;
        private bool _cuadra;
        /// <summary>
        /// Starts as the empty string rather than null, so CuadraRender shows an icon by default
        /// until a name is set.
        /// </summary>
        private string nombreEmpresa = "";
        private string _tipoComprobante;
        private int _numeroRegistrosVigentes;
        private decimal _importeVigentes;
        private int _numeroRegistrosCancelados;
        private decimal _importeCancelados;
        private int _tipo;

        public ListaComprobante PagoErrores
        {
            get { return _pagoErrores; }
            set { _pagoErrores = value; }
        }

        public ListaComprobante TrasladoErrores
        {
            get { return _trasladoErrores; }
            set { _trasladoErrores = value; }
        }

        public ListaComprobante EgresosErrores
        {
            get { return _egresosErrores; }
            set { _egresosErrores = value; }
        }

        public ListaComprobante IngresosErrores
        {
            get { return _ingresosErrores; }
            set { _ingresosErrores = value; }
        }

        public bool Cuadra
        {
            get { return _cuadra; }
            set { _cuadra = value; }
        }

        /// <summary>
        /// A row with any company name gets an empty path and so no icon. Only a row whose
        /// NombreEmpresa is null or empty gets the accept icon when Cuadra is true, or the delete
        /// icon when it is false. For example, NombreEmpresa "" with Cuadra false gives the
        /// eliminar.png path.
        /// </summary>
        public string CuadraRender
        {
            get
            {
                if (!string.IsNullOrEmpty(NombreEmpresa))
                {
                    return "";
                }

                return Cuadra ? "Content/Imagenes/accept.png" : "Content/Imagenes/BarraBotones/eliminar.png";
            }
        }

        public string NombreEmpresa
        {
            get { return nombreEmpresa; }
            set { nombreEmpresa = value; }
        }

        public string TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }


        public int NumeroRegistrosVigentes
        {
            get { return _numeroRegistrosVigentes; }
            set { _numeroRegistrosVigentes = value; }
        }


        public decimal ImporteVigentes
        {
            get { return _importeVigentes; }
            set { _importeVigentes = value; }
        }

        public int NumeroRegistrosCancelados
        {
            get { return _numeroRegistrosCancelados; }
            set { _numeroRegistrosCancelados = value; }
        }


        public decimal ImporteCancelados
        {
            get { return _importeCancelados; }
            set { _importeCancelados = value; }
        }


        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }


        /// <summary>
        /// The #,##0 pattern groups thousands and drops decimals, so 1234567 prints as 1,234,567 in
        /// a culture that groups with commas. The current culture picks the separator.
        /// </summary>
        public string NumeroRegistrosVigentesRender
        {
            get { return NumeroRegistrosVigentes.ToString("#,##0"); }
        }

        /// <summary>
        /// #,##0.00 always shows two decimals and rounds any extra places, so 1234.5 prints as
        /// 1,234.50 with comma grouping.
        /// </summary>
        public string ImporteVigentesRender
        {
            get { return ImporteVigentes.ToString("#,##0.00"); }
        }

        public string NumeroRegistrosCanceladosRender
        {
            get { return NumeroRegistrosCancelados.ToString("#,##0"); }
        }

        public string ImporteCanceladosRender
        {
            get { return ImporteCancelados.ToString("#,##0.00"); }
        }


    }

    public class RespuestaMetaData
    {
        private ListaResumenMedaData comprobantesSA;
        private ListaResumenMedaData comprobantesSAT;

        public ListaResumenMedaData ComprobantesSA
        {
            get { return comprobantesSA; }
            set { comprobantesSA = value; }
        }

        public ListaResumenMedaData ComprobantesSAT
        {
            get { return comprobantesSAT; }
            set { comprobantesSAT = value; }
        }
    }





    public class ListaResumenMedaData : ObservableCollection<ResumenMedaData>
    {

    }
}
