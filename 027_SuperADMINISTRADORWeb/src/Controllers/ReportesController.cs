/*
 * Stores the options of a report print request and holds report state for the controller.
 * GrabarParametrosReporte takes the request arguments, Base64-decodes most of the text ones
 * through EncryptionHelper, and builds a ParametrosReporteDTO. It assigns that object to
 * Parametros and stores the same reference under the session key "ImpresionParametros", so later
 * requests can reach it through the session. LastReport, ListObject2 and ListObject3 are static
 * and shared by every controller instance. ListObject, Objetos and Parametros belong to one
 * instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Mail;
using System.Web;
using System.Web.Mvc;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Export.Pdf;
using DataDynamics.ActiveReports.Web;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using NHibernate;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Models;
using SuperADMINISTRADOR.Web.Properties;
using SuperADMINISTRADOR.Retenciones;
using SuperADMINISTRADOR.Contabilidad;
using VelleLio.CFD;
using System.ServiceModel;
using System.Security.Cryptography;
using HtmlAgilityPack;
using VelleLio.CFDI.Core;
using Ionic.Zip;
using System.Data.OleDb;
using System.Data.SqlClient;
using ClosedXML.Excel;
using System.Linq.Expressions;
using ExcelDataReader;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ReportesController : Controller
    {
        #region Members
        /// <summary>
        /// Backing field of Parametros, filled only by GrabarParametrosReporte in the shown code.
        /// </summary>
        private ParametrosReporteDTO _parametros;
        /// <summary>
        /// Static, so a single report is shared by all users and requests rather than kept per
        /// session, and any writer replaces it for everyone.
        /// </summary>
        private static ActiveReport _lastReport;

        //para accounting para obtener ponerlo en estatico (variable)... nombre de variable listaObjeto siempre... en ese caso..
        public dynamic ListObject
        {
            // Typed dynamic, so member access on the stored value is resolved at run time, and a
            // wrong member name fails only when that line executes.
            get { return this._listObject; }
            set { this._listObject = value; }
        }

        /// <summary>
        /// Static like LastReport: a value set in one request stays visible to every other request
        /// until it is overwritten.
        /// </summary>
        public static object ListObject2
        {
            get { return ReportesController._listObject2; }
            set { ReportesController._listObject2 = value; }
        }

        /// <summary>
        /// Shares one value across all instances in the same way as ListObject2.
        /// </summary>
        public static object ListObject3
        {
            get { return ReportesController._listObject3; }
            set { ReportesController._listObject3 = value; }
        }


        /// <summary>
        /// Per-instance list, unlike the static ListObject2 and ListObject3, so it does not outlive
        /// the controller that set it.
        /// </summary>
        public IList<Object> Objetos
        {
            get { return this._objetos; }
            set { this._objetos = value; }
        }

        public static ActiveReport LastReport
        {
            get { return ReportesController._lastReport; }
            set { ReportesController._lastReport = value; }
        }

        /// <summary>
        /// Obtiene o establece los parámetros de la impresión actual.
        /// </summary>
        public ParametrosReporteDTO Parametros
        {
            // Returns only what this instance set and does not fall back to the
            // "ImpresionParametros" session entry, which other code must read directly.
            get { return this._parametros; }
            set { this._parametros = value; }
        }

        #endregion
        #region Public


        #region Public to Queries

        #region GrabarParametrosReporte

        /// <summary>
        /// Each nullable text argument is turned into an empty string before decoding, so the
        /// decoder never receives null. tipoReporte is stored as given, and numeroCeros is
        /// converted to text, so 3 becomes "3". NombreEmpresa is always set to an empty string
        /// here, and esTamanoOficio defaults to false when it is omitted.
        /// </summary>
        [SessionPerRequestFilter]
        public void GrabarParametrosReporte(int tipoContenido, string entidad, string hql, string titulo, string tipoReporte, string nombrePantalla, int numeroCeros, string isTotalesDetalles, string reporte, string seleccion, string rango, string extraParams, string etiquetaClave, string etiquetaTotales, string whereRPX, bool ocultarEncabezado, bool esTamanoOficio = false)
        {
            //llenar clase de parametros de reporte
            this.Parametros = new ParametrosReporteDTO
            {
                TipoContenido = tipoContenido,
                OcultarEncabezados = ocultarEncabezado,
                ExtraParams = EncryptionHelper.Base64Decode(extraParams == null ? "" : extraParams),
                Entidad = EncryptionHelper.Base64Decode(entidad == null ? "" : entidad),
                Hql = EncryptionHelper.Base64Decode(hql == null ? "" : hql),
                Titulo = EncryptionHelper.Base64Decode(titulo == null ? "" : titulo),
                TipoReporte = tipoReporte,
                NombreEmpresa = "",
                NombrePantalla = EncryptionHelper.Base64Decode(nombrePantalla == null ? "" : nombrePantalla),
                NumeroCeros = numeroCeros.ToString(),
                EsTamanoOficio = esTamanoOficio,
                IsTotalesDetalles = EncryptionHelper.Base64Decode(isTotalesDetalles == null ? "" : isTotalesDetalles),
                Reporte = EncryptionHelper.Base64Decode(reporte == null ? "" : reporte),
                Seleccion = EncryptionHelper.Base64Decode(seleccion == null ? "" : seleccion),
                Rango = EncryptionHelper.Base64Decode(rango == null ? "" : rango),
                EtiquetaClave = EncryptionHelper.Base64Decode(etiquetaClave == null ? "" : etiquetaClave),
                EtiquetaTotales = EncryptionHelper.Base64Decode(etiquetaTotales == null ? "" : etiquetaTotales),
                WhereRPX = EncryptionHelper.Base64Decode(whereRPX == null ? "" : whereRPX)
            };

            //guardar los options de impresion en la sesion actual
            Session["ImpresionParametros"] = this.Parametros;
        }

        #endregion


        #endregion


        #endregion
    }
}
