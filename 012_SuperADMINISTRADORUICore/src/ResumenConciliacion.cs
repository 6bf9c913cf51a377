/*
 * Summarises a reconciliation per company and voucher effect: counts and amounts of vigentes and
 * cancelados on the local side and in the ...SAT fields, a flag for whether they match, and a list
 * of comprobantes in error. The ...Render getters turn these into display text and an image path
 * on every read. There is no base class, so nothing raises change notifications, and an observable
 * list wraps many summaries.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ResumenConciliacion
    {
        /// <summary>
        /// The caller sets Cuadra; this class does not compare the local and ...SAT figures itself.
        /// </summary>
        private bool _cuadra;
        private string _nombreEmpresa;
        private string _efectoComprobante;
        private Int32 _numeroVigentes;
        private Int32 _numeroCancelados;
        private Int32 _numeroVigentesSAT;
        private Int32 _numeroCanceladosSAT;
        private decimal _importeVigentes;
        private decimal _importeCancelados;
        private decimal _importeVigentesSAT;
        private decimal _importeCanceladosSAT;
        private ListaComprobante _listaErrores;

        public Boolean Cuadra { get { return _cuadra; } set { _cuadra = value; } }
        public String NombreEmpresa { get { return _nombreEmpresa; } set { _nombreEmpresa = value; } }
        public String EfectoComprobante { get { return _efectoComprobante; } set { _efectoComprobante = value; } }
        public Int32 NumeroVigentes { get { return _numeroVigentes; } set { _numeroVigentes = value; } }
        public Int32 NumeroCancelados { get { return _numeroCancelados; } set { _numeroCancelados = value; } }
        public Int32 NumeroVigentesSAT { get { return _numeroVigentesSAT; } set { _numeroVigentesSAT = value; } }
        public Int32 NumeroCanceladosSAT { get { return _numeroCanceladosSAT; } set { _numeroCanceladosSAT = value; } }
        public decimal ImporteVigentes { get { return _importeVigentes; } set { _importeVigentes = value; } }
        public decimal ImporteCancelados { get { return _importeCancelados; } set { _importeCancelados = value; } }
        public decimal ImporteVigentesSAT { get { return _importeVigentesSAT; } set { _importeVigentesSAT = value; } }
        public decimal ImporteCanceladosSAT { get { return _importeCanceladosSAT; } set { _importeCanceladosSAT = value; } }

        public string NumeroRegistrosVigentesRender
        {
            get
            {
                // Joins count and amount as "count = amount". The count uses "#,##", which prints
                // nothing for 0, so zero records give " = 0.00", while 1234 records worth 5678.9
                // give "1,234 = 5,678.90" under an en-US style culture. The other three Render
                // properties follow the same pattern.
                return NumeroVigentes.ToString("#,##") + " = " + ImporteVigentes.ToString("#,##0.00");
            }
        }
        public string NumeroRegistrosCanceladosRender
        {
            get
            {
                return NumeroCancelados.ToString("#,##") + " = " + ImporteCancelados.ToString("#,##0.00");
            }
        }
        public string NumeroRegistrosVigentesSATRender
        {
            get
            {
                return NumeroVigentesSAT.ToString("#,##") + " = " + ImporteVigentesSAT.ToString("#,##0.00");
            }
        }
        public string NumeroRegistrosCanceladosSATRender
        {
            get
            {
                return NumeroCanceladosSAT.ToString("#,##") + " = " + ImporteCanceladosSAT.ToString("#,##0.00");
            }
        }

        public string CuadraRender
        {
            get
            {
                // Rows whose NombreEmpresa is non-empty get no image. Only rows with a null or
                // empty name get an image path: accept.png when Cuadra is true and eliminar.png
                // otherwise, both returned as relative strings.
                if (!string.IsNullOrEmpty(NombreEmpresa))
                {
                    return "";
                }
                else
                {
                    if (Cuadra)
                    {
                        return "Content/Imagenes/accept.png";
                    }
                    else
                    {
                        return "Content/Imagenes/BarraBotones/eliminar.png";
                    }
                }
            }
        }

        public ListaComprobante ListaErrores
        {
            get { return _listaErrores; }
            set { _listaErrores = value; }
        }
    }

    public class ListaResumenConciliacion : System.Collections.ObjectModel.ObservableCollection<ResumenConciliacion> { }
}
