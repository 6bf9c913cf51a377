/*
 * Lets the user import bank movements for reconciliation from a text (ASCII), Excel or CSV file,
 * chosen by the tipo value 1, 2 or 3. An upload first sends the file to the server. The Proceder
 * button then asks the server to read it, using the configuration chosen in the combo for tipo 2
 * and any other value, or the start date alone for tipo 3. The decoded list is kept in lista and
 * summarised as counts and totals of cargos and abonos in an alert. Accepting that alert closes
 * the popup, and the Closed handler raises CerroPopup with the list encoded as Base64 JSON in the
 * sender argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight;
using VelleLio.Silverlight.Base;
using VelleLio.Base.Security;
using VelleLio.Data;
using VelleLio.ERP.Interfase.Visual;
using VelleLio.Silverlight.Editor;
using SuperADMINISTRADOR.UI.Tesoreria.TipoCambio;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
    /// <summary>
    /// Clase: PopupImportacionRegistroASCII
    /// </summary>
    public partial class PopupImportacionRegistroASCII : Popup
    {

        /// <summary>
        /// Company and branch ids are sent only to GenerarMovimientosEllos, the branch used when
        /// tipo is neither 2 nor 3.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// Start date as text, passed unchanged to the CSV and ASCII server calls; it is not sent
        /// for Excel.
        /// </summary>
        private string _fechaInicio = "";
        /// <summary>
        /// Import mode: 2 is Excel, 3 is CSV, and any other value follows the ASCII path in both
        /// button handlers.
        /// </summary>
        private int _tipo = 1;

        /// <summary>
        /// Handlers are wired here, before any user action, so the upload and button events reach
        /// this popup as soon as it is shown.
        /// </summary>
        public PopupImportacionRegistroASCII(int idEmpresa, int idSucursal, string fechaInicio, int tipo = 1)
        {

            InitializeComponent();

            this._idEmpresa = idEmpresa;
            this._idSucursal = idSucursal;
            this._fechaInicio = fechaInicio;
            this._tipo = tipo;

            // Closed is attached only inside the Loaded handler, so the result is reported through
            // CerroPopup only for a popup that has loaded.
            Loaded += PopupResumenConcepto_Loaded;
            btnParametros.Boton_Click += btnParametros_Boton_Click;
            btnProceder.Boton_Click += btnProceder_Boton_Click;
            btnSalirImp.Boton_Click += btnSalirImp_Boton_Click;
            fileUploader.TerminoSubirArchivos += fileUploader_TerminoSubirArchivos;

            // For Excel the combo is pointed at the Excel format entity and reloaded, and focus
            // moves to it once the reload callback runs. The upload filter accepts only .xlsx.
            if (tipo == 2)
            {
                cboParametrosAscii.NombreEntidad = "ConciliacionFormatoExcel";
                cboParametrosAscii.Recargar("", delegate(object a, EventArgs s) {
                    cboParametrosAscii.Foco();
                }, null, "0");
                fileUploader.Filtro = "Archivo Excel(*.xlsx)|*.xlsx";
            }

            // CSV needs no saved format, so the combo and the parameters button are hidden;
            // btnProceder_Boton_Click also skips the combo check when tipo is 3.
            if (tipo == 3)
            {
                cboParametrosAscii.Visibility = System.Windows.Visibility.Collapsed;
                btnParametros.Visibility = System.Windows.Visibility.Collapsed;
                fileUploader.Filtro = "Archivo CSV(*.csv)|*.csv";
            }


        }

        /// <summary>
        /// Set only after an upload completes, and checked by Proceder before any read request is
        /// sent.
        /// </summary>
        private bool seleccionoArchivo = false;
        /// <summary>
        /// Becomes true only when the user presses Aceptar on the import summary; it decides
        /// whether CerroPopup carries the list or an empty string.
        /// </summary>
        private bool SelAceptar;

        /// <summary>
        /// The flag is set before the server call in ProcesarArchivos is sent, so it records only
        /// that the upload finished, not how the import turned out.
        /// </summary>
        private void fileUploader_TerminoSubirArchivos(object sender, EventArgs e)
        {
            seleccionoArchivo = true;
            ProcesarArchivos();
        }


        private void btnSalirImp_Boton_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// The new keyword hides an inherited member of the same name. Subscribers receive the
        /// result in the sender argument, not the popup instance.
        /// </summary>
        public new event EventHandler CerroPopup;
        #region Eventos

        /// <summary>
        /// Walks up the visual tree through AdministradorPersistencia to find the enclosing
        /// PaginaBase page.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }

        }

        /// <summary>
        /// Opens the editor for saved file formats, Excel for tipo 2 and ASCII otherwise. When that
        /// editor closes, the combo is reloaded so that new or edited formats can be chosen.
        /// </summary>
        void btnParametros_Boton_Click(object sender, EventArgs e)
        {

            if (this._tipo == 2)
            {

                PopupFormatoArchivoExcel popupFomatoExcel = new PopupFormatoArchivoExcel();
                // The reload callback is empty, so unlike the constructor this reload does not
                // move focus back to the combo.
                popupFomatoExcel.CerroPopup += delegate(object aa, EventArgs sss) {

                    cboParametrosAscii.Recargar("", delegate(object a, EventArgs s)
                    {

                    }, null, "0"); 

                }; 
                popupFomatoExcel.Show();
            }
            else
            {
                PopupFormatoArchivoASCII popupFormatoASCII = new PopupFormatoArchivoASCII();
                popupFormatoASCII.CerroPopup += delegate(object aa, EventArgs sss) {

                    cboParametrosAscii.Recargar("", delegate(object a, EventArgs s)
                    {

                    }, null, "0"); 

                }; 


                popupFormatoASCII.Show();
            }
            
        }



        /// <summary>
        /// Checks run in order: a format must be chosen (skipped for CSV), then a file must have
        /// been uploaded. Only then is one of the three read requests sent.
        /// </summary>
        void btnProceder_Boton_Click(object sender, EventArgs e)
        {

            // SelectedId 0 means no configuration is chosen. For example, tipo 1 with SelectedId 0
            // goes straight to the configuration warning, while tipo 3 with SelectedId 0 continues
            // to the file check.
            if (cboParametrosAscii.SelectedId != 0 || _tipo == 3)
            {
                if (seleccionoArchivo == true)
                {
                    // CSV reading uses only the start date; no format id is sent.
                    if (_tipo == 3)
                    {
                        AjaxRequest request = new AjaxRequest();
                        request.Uri = "Tesoreria/LeerCsv";
                        request.Params = new Dictionary<string, object>()
                    {
                        {"fechaInicio", this._fechaInicio }
                    };

                        // The response is a ServerResult whose message holds the list as
                        // Base64-encoded JSON. When success is false nothing is shown and the
                        // popup stays open.
                        request.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                        {
                            var serverResult = (ServerResult)JsonManager.ConvertJsonToObject(
                                typeof(ServerResult), a.Result);


                            if (serverResult.success)
                            {


                                // Each successful read replaces lista with a new list, so the list
                                // sent by CerroPopup is always from the most recent read.
                                lista = (ListaConciliacionBancaria)JsonManager.ConvertJsonToObject(
                                typeof(ListaConciliacionBancaria), EncryptionHelper.Base64Decode(serverResult.message));


                                // Totals are plain sums and counts include only non-zero amounts.
                                // For example, cargos 100, 0 and 50.25 give CantCargos 2 and
                                // TotalCargos "150.25". The format string adds thousands
                                // separators, so 1234.5 becomes "1,234.50". A row with both
                                // amounts non-zero is counted on both sides.
                                var sumaCargos = lista.Sum(P => P.Cargo);
                                var TotalCargos = sumaCargos.ToString("#,##0.00");

                                var CantCargos = lista.Count(P => P.Cargo != 0);

                                var sumaAbonos = lista.Sum(P => P.Abono);
                                var TotalAbonos = sumaAbonos.ToString("#,##0.00");

                                var CantAbonos = lista.Count(P => P.Abono != 0);





                                // The message shows record counts and totals for cargos and
                                // abonos, separated by a blank line.
                                String msg =
                                        " Totales Cargos: \n" +
                                        "     Num.Regs. =  " + (CantCargos) + "      Total Importe =  " + TotalCargos + " \n\n" +
                                        "Totales Abonos: \n" +
                                        "     Num.Regs. =  " + (CantAbonos) + "      Total Importe =  " + TotalAbonos + "\n";

                                enumTipoAlerta tipoAlerta = enumTipoAlerta.Informativo;
                                enumTipoSecuenciaBotones secuenciaBotones = enumTipoSecuenciaBotones.Aceptar;

                                // The alert offers only Aceptar. Its callback receives the pressed
                                // button as the sender and casts it to enumTipoBotonAlerta.
                                CajaAlerta.Mostrar(msg,
                                     tipoAlerta,
                                     secuenciaBotones,
                                     delegate(object ss, EventArgs ee)
                                     {
                                         // SelAceptar must be set before Close, because the Closed
                                         // handler reads it to decide what CerroPopup carries.
                                         if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                                         {
                                             SelAceptar = true;
                                             Close();
                                         }
                                         else
                                         {
                                             btnProceder.Foco();
                                         }
                                     }, "Resultado de importación");
                            }



                        };

                        request.Request();
                    }
                    else
                    {

                        if (this._tipo == 2)
                        {

                            AjaxRequest request = new AjaxRequest();
                            // The Excel read sends the chosen format id under idParametrosExcel.
                            // Decoding, totals and the accept flow are the same as in the CSV
                            // branch.
                            request.Uri = "Tesoreria/LeerExcel";
                            request.Params = new Dictionary<string, object>()
                            {
                                {"idParametrosExcel", cboParametrosAscii.SelectedId}
                            };

                            request.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                            {
                                var serverResult = (ServerResult)JsonManager.ConvertJsonToObject(
                                    typeof(ServerResult), a.Result);


                                if (serverResult.success)
                                {


                                    lista = (ListaConciliacionBancaria)JsonManager.ConvertJsonToObject(
                                    typeof(ListaConciliacionBancaria), EncryptionHelper.Base64Decode(serverResult.message));


                                    var sumaCargos = lista.Sum(P => P.Cargo);
                                    var TotalCargos = sumaCargos.ToString("#,##0.00");

                                    var CantCargos = lista.Count(P => P.Cargo != 0);

                                    var sumaAbonos = lista.Sum(P => P.Abono);
                                    var TotalAbonos = sumaAbonos.ToString("#,##0.00");

                                    var CantAbonos = lista.Count(P => P.Abono != 0);


                                    String msg =
                                            " Totales Cargos: \n" +
                                            "     Num.Regs. =  " + (CantCargos) + "      Total Importe =  " + TotalCargos + " \n\n" +
                                            "Totales Abonos: \n" +
                                            "     Num.Regs. =  " + (CantAbonos) + "      Total Importe =  " + TotalAbonos + "\n";

                                    enumTipoAlerta tipoAlerta = enumTipoAlerta.Informativo;
                                    enumTipoSecuenciaBotones secuenciaBotones = enumTipoSecuenciaBotones.Aceptar;

                                    CajaAlerta.Mostrar(msg,
                                         tipoAlerta,
                                         secuenciaBotones,
                                         delegate(object ss, EventArgs ee)
                                         {
                                             if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                                             {
                                                 SelAceptar = true;
                                                 Close();
                                             }
                                             else
                                             {
                                                 btnProceder.Foco();
                                             }
                                         }, "Resultado de importación");
                                }



                            };
                            request.Request();
                        }
                        else
                        {
                        // The ASCII path is used for tipo 1 and any value other than 2 or 3.
                        AjaxRequest request = new AjaxRequest();

                        request.Uri = "Tesoreria/GenerarMovimientosEllos";
                        // This branch sends the format id together with company, branch and start
                        // date.
                        request.Params = new Dictionary<string, object>()
                            {
                                {"idParametrosAscii", cboParametrosAscii.SelectedId},
                                {"idEmpresa", this._idEmpresa},
                                {"idSucursal", this._idSucursal},
                                {"fechaInicio", this._fechaInicio}
                            };

                        request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                        {
                            var serverResult = (ServerResult)JsonManager.ConvertJsonToObject(
                                typeof(ServerResult), a.Result);


                            // The message is decoded into the list without first testing success,
                            // unlike the CSV and Excel branches.
                            lista = (ListaConciliacionBancaria)JsonManager.ConvertJsonToObject(
                                typeof(ListaConciliacionBancaria), EncryptionHelper.Base64Decode(serverResult.message));


                            var sumaCargos = lista.Sum(P => P.Cargo);
                            var TotalCargos = sumaCargos.ToString("#,##0.00");

                            var CantCargos = lista.Count(P => P.Cargo != 0);

                            var sumaAbonos = lista.Sum(P => P.Abono);
                            var TotalAbonos = sumaAbonos.ToString("#,##0.00");

                            var CantAbonos = lista.Count(P => P.Abono != 0);


                            String msg =
                                    " Totales Cargos: \n" +
                                    "     Num.Regs. =  " + (CantCargos) + "      Total Importe =  " + TotalCargos + " \n\n" +
                                    "Totales Abonos: \n" +
                                    "     Num.Regs. =  " + (CantAbonos) + "      Total Importe =  " + TotalAbonos + "\n";

                            enumTipoAlerta tipoAlerta = enumTipoAlerta.Informativo;
                            enumTipoSecuenciaBotones secuenciaBotones = enumTipoSecuenciaBotones.Aceptar;

                            CajaAlerta.Mostrar(msg,
                                 tipoAlerta,
                                 secuenciaBotones,
                                 delegate(object ss, EventArgs ee)
                                 {
                                     if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                                     {
                                         SelAceptar = true;
                                         Close();
                                     }
                                     else
                                     {
                                         btnProceder.Foco();
                                     }
                                 }, "Resultado de importación");


                        };

                        request.Request();
                        }

                    }
                    
                }
                else
                {

                    // Reached when no upload has finished yet. After the warning, focus moves to
                    // the uploader.
                    String msg = "Debe seleccionar un archivo.";
                    enumTipoAlerta tipoAlerta = enumTipoAlerta.Advertencia;
                    enumTipoSecuenciaBotones secuenciaBotones = enumTipoSecuenciaBotones.Ninguno;

                    CajaAlerta.Mostrar(msg,
                         tipoAlerta,
                         secuenciaBotones,
                         delegate(object aa, EventArgs ss)
                         {

                             fileUploader.Foco();

                         });

                }
            }
            else
            {
                // After the warning, focus moves to the combo so the user can pick a bank
                // configuration.
                string msg = "Debe seleccionar una configuración del Banco";
                enumTipoAlerta tipoAlerta = enumTipoAlerta.Advertencia;
                enumTipoSecuenciaBotones secuenciaBotones = enumTipoSecuenciaBotones.Ninguno;

                CajaAlerta.Mostrar(msg,
                    tipoAlerta,
                    secuenciaBotones,
                   delegate(object aa, EventArgs ss)
                   {

                       cboParametrosAscii.Foco();

                   });
            }

        }

        /// <summary>
        /// Called once after each completed upload. It tells the server to take in the uploaded
        /// file according to tipo. Nothing is stored locally; Proceder later asks the server to
        /// read the file.
        /// </summary>
        void ProcesarArchivos()
        {

            AjaxRequest request = new AjaxRequest();
            request.Uri = "Tesoreria/ImportarMovimientosEllos";
            request.Params = new Dictionary<string, object>()
            {
                {"tipo", this._tipo}
            };


            request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                var serverResult = (ServerResult)JsonManager.ConvertJsonToObject(
                    typeof(ServerResult), a.Result);


                // Nothing is done on success. On failure the server message is shown as a warning.
                if (serverResult.success)
                {



                }
                else
                {


                    CajaAlerta.Mostrar(serverResult.message,
                    enumTipoAlerta.Advertencia,
                    enumTipoSecuenciaBotones.Ninguno);
                }
            };

            request.Request();
            
        }

        /// <summary>
        /// Closed is attached here rather than in the constructor.
        /// </summary>
        void PopupResumenConcepto_Loaded(object sender, RoutedEventArgs e)
        {
            Closed += PopupImportacionRegistroASCII_Closed;
        }

        /// <summary>
        /// Raises CerroPopup after the popup closes. The sender argument carries either the
        /// accepted list or an empty string.
        /// </summary>
        void PopupImportacionRegistroASCII_Closed(object sender, EventArgs e)
        {

            // Only an accepted summary sends the list; closing through Salir or any other way
            // falls to the else branch.
            if (SelAceptar)
            {
                if (CerroPopup != null)
                {
                    // Sends lista serialised to JSON and then Base64-encoded, matching the
                    // encoding the server used for its message.
                    CerroPopup(EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lista)),
                        new EventArgs());
                }
            }
            else
            {
                // An empty string is sent as the sender when no import was accepted; this call has
                // no null check on CerroPopup.
                CerroPopup("",
                        new EventArgs());
            }

        }

        #endregion



        /// <summary>
        /// Starts as an empty list and is replaced by each successful read in
        /// btnProceder_Boton_Click.
        /// </summary>
        SuperADMINISTRADOR.UI.Core.ListaConciliacionBancaria lista = new SuperADMINISTRADOR.UI.Core.ListaConciliacionBancaria();
    }
}
