/*
 * Lets the user pick one bank from a set of check boxes, upload that bank's statement file to the
 * server and show the returned movements in a paged grid before importing them. Picking a bank
 * (ClickCheck) sets _banco, which chooses the file filter; after the file is streamed up through
 * WebClient, LeerArchivo asks the server to read it and keeps only rows dated inside the
 * reconciliation period given to the constructor. The kept rows live in _lEllos and are split into
 * 150-row pages in _listaEllos, which the paginator handlers read and write back as the user moves
 * between pages. The Importar button shows cargo and abono totals and, on OK, raises
 * Click_Importar with the kept rows and closes the popup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos.ControlesTemp;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;

namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
    public partial class EstadosCuentaConciliarImportarArchivoBanco : Popup
    {
        /// <summary>
        /// Rows per grid page; used both to split the rows into pages and to compute paginator
        /// offsets.
        /// </summary>
        private int _totalPorPagina = 150;
        /// <summary>
        /// Selected bank as the 1-based position of its check box in ClickCheck's list; 0 means no
        /// bank chosen yet.
        /// </summary>
        private int _banco;
        private ListaConciliacionBancaria _list;
        private int _idEmp;
        private int _idSuc;
        private int _idCT;
        /// <summary>
        /// Rows returned by the server that fall inside the period; these are what the import event
        /// hands out.
        /// </summary>
        private ListaConciliacionBancaria _lEllos;
        /// <summary>
        /// The same rows split into pages of _totalPorPagina; index 0 is page 1.
        /// </summary>
        private List<ListaConciliacionBancaria> _listaEllos;
        /// <summary>
        /// Raised with the list of kept rows as sender once the user accepts the import summary.
        /// </summary>
        public event EventHandler Click_Importar;
        /// <summary>
        /// Period bounds stored as yyyyMMdd integers so rows can be range-checked with plain
        /// integer comparison.
        /// </summary>
        private int _fechaInicio;
        private int _fechaFin;

        public EstadosCuentaConciliarImportarArchivoBanco(int idEmpresa, int idSucursal, int idCT, DateTime fechaInicio, DateTime fechaFin)
            : base()
        {
            InitializeComponent();

            // Formatting as yyyyMMdd and parsing to int keeps chronological order: year digits
            // dominate, then month, then day, so a later date is always a larger number.
            _fechaInicio = Convert.ToInt32(fechaInicio.ToString("yyyyMMdd"));
            _fechaFin = Convert.ToInt32(fechaFin.ToString("yyyyMMdd"));

            #region Eventos

            this.Loaded += EstadosCuentaConciliarImportarArchivoBanco_Loaded;
            btnSeleccionarArchivo.Boton_Click += btnSeleccionarArchivo_Boton_Click;
            // Each bank check box selects itself on click and shows its sample image while
            // hovered.
            chkBanamex.Click += (s, a) => { ClickCheck(chkBanamex); };
            chkBanamex.MouseEnter += (s, a) => { MostrarOcultarImagen(true, tipoBanco.Banamex); };
            chkBanamex.MouseLeave += (s, a) => { MostrarOcultarImagen(false, tipoBanco.Banamex); };
            chkBancomer.Click += (s, a) => { ClickCheck(chkBancomer); };
            chkBancomer.MouseEnter += (s, a) => { MostrarOcultarImagen(true, tipoBanco.Bancomer); };
            chkBancomer.MouseLeave += (s, a) => { MostrarOcultarImagen(false, tipoBanco.Bancomer); };
            chkBanorte.Click += (s, a) => { ClickCheck(chkBanorte); };
            chkBanorte.MouseEnter += (s, a) => { MostrarOcultarImagen(true, tipoBanco.Banorte); };
            chkBanorte.MouseLeave += (s, a) => { MostrarOcultarImagen(false, tipoBanco.Banorte); };
            chkBanregio.Click += (s, a) => { ClickCheck(chkBanregio); };
            chkBanregio.MouseEnter += (s, a) => { MostrarOcultarImagen(true, tipoBanco.Banregio); };
            chkBanregio.MouseLeave += (s, a) => { MostrarOcultarImagen(false, tipoBanco.Banregio); };
            chkHSBC.Click += (s, a) => { ClickCheck(chkHSBC); };
            chkHSBC.MouseEnter += (s, a) => { MostrarOcultarImagen(true, tipoBanco.HSBC); };
            chkHSBC.MouseLeave += (s, a) => { MostrarOcultarImagen(false, tipoBanco.HSBC); };
            chkSantander.Click += (s, a) => { ClickCheck(chkSantander); };
            chkSantander.MouseEnter += (s, a) => { MostrarOcultarImagen(true, tipoBanco.Santander); };
            chkSantander.MouseLeave += (s, a) => { MostrarOcultarImagen(false, tipoBanco.Santander); };
            chkSantander2.Click += (s, a) => { ClickCheck(chkSantander2); };
            chkSantander2.MouseEnter += (s, a) => { MostrarOcultarImagen(true, tipoBanco.Santander2); };
            chkSantander2.MouseLeave += (s, a) => { MostrarOcultarImagen(false, tipoBanco.Santander2); };
            chkBancomer2.Click += (s, a) => { ClickCheck(chkBancomer2); };
            chkBancomer2.MouseEnter += (s, a) => { MostrarOcultarImagen(true, tipoBanco.Bancomer2); };
            chkBancomer2.MouseLeave += (s, a) => { MostrarOcultarImagen(false, tipoBanco.Bancomer2); };
            chkScotiabank.Click += (s, a) => { ClickCheck(chkScotiabank); };
            chkScotiabank.MouseEnter += (s, a) => { MostrarOcultarImagen(true, tipoBanco.Scotiabank); };
            chkScotiabank.MouseLeave += (s, a) => { MostrarOcultarImagen(false, tipoBanco.Scotiabank); };
            chkBanorte2.Click += (s, a) => { ClickCheck(chkBanorte2); };
            chkBanorte2.MouseEnter += (s, a) => { MostrarOcultarImagen(true, tipoBanco.Banorte2); };
            chkBanorte2.MouseLeave += (s, a) => { MostrarOcultarImagen(false, tipoBanco.Banorte2); };
            chkBanorte3.Click += (s, a) => { ClickCheck(chkBanorte3); };
            chkBanorte3.MouseEnter += (s, a) => { MostrarOcultarImagen(true, tipoBanco.Banorte3); };
            chkBanorte3.MouseLeave += (s, a) => { MostrarOcultarImagen(false, tipoBanco.Banorte3); };
            chkBajio.Click += (s, a) => { ClickCheck(chkBajio); };
            chkBajio.MouseEnter += (s, a) => { MostrarOcultarImagen(true, tipoBanco.Bajio); };
            chkBajio.MouseLeave += (s, a) => { MostrarOcultarImagen(false, tipoBanco.Bajio); };
            chkHSBC2.Click += (s, a) => { ClickCheck(chkHSBC2); };
            chkHSBC2.MouseEnter += (s, a) => { MostrarOcultarImagen(true, tipoBanco.HSBC2); };
            chkHSBC2.MouseLeave += (s, a) => { MostrarOcultarImagen(false, tipoBanco.HSBC2); };
            chkBanregio2.Click += (s, a) => { ClickCheck(chkBanregio2); };
            chkBanregio2.MouseEnter += (s, a) => { MostrarOcultarImagen(true, tipoBanco.Banregio2); };
            chkBanregio2.MouseLeave += (s, a) => { MostrarOcultarImagen(false, tipoBanco.Banregio2); };
            chkBanorte4.Click += (s, a) => { ClickCheck(chkBanorte4); };
            chkBanorte4.MouseEnter += (s, a) => { MostrarOcultarImagen(true, tipoBanco.Banorte4); };
            chkBanorte4.MouseLeave += (s, a) => { MostrarOcultarImagen(false, tipoBanco.Banorte4); };
            chkBancomer3.Click += (s, a) => { ClickCheck(chkBancomer3); };
            chkBancomer3.MouseEnter += (s, a) => { MostrarOcultarImagen(true, tipoBanco.Bancomer3); };
            chkBancomer3.MouseLeave += (s, a) => { MostrarOcultarImagen(false, tipoBanco.Bancomer3); };

            #endregion Eventos

            grdEllos.TipoEntidadCaptura = typeof(ConciliacionBancaria);
            grdEllos.TipoEntidadCapturaLista = typeof(ListaConciliacionBancaria);
            _list = new ListaConciliacionBancaria();
            _idEmp = idEmpresa;
            _idSuc = idSucursal;
            _idCT = idCT;
            // The lambdas read the fields when clicked, not when wired, so they see the page list
            // and rows replaced later by LeerArchivo.
            ctrlPaginadorEllos.btnPrimero_Click += (s, a) => { Paginador_btnPrimero_Click(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos); };
            ctrlPaginadorEllos.btnAnterior_Click += (s, a) => { Paginador_btnAnterior_Click(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos); };
            ctrlPaginadorEllos.btnSiguiente_Click += (s, a) => { Paginador_btnSiguiente_Click(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos); };
            ctrlPaginadorEllos.btnUltimo_Click += (s, a) => { Paginador_btnUltimo_Click(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos); };
            _lEllos = new ListaConciliacionBancaria();
            _listaEllos = new List<ListaConciliacionBancaria>();
            // Totals are computed from _lEllos, so rows dropped for falling outside the period are
            // not counted; a row counts toward cargos or abonos only when that amount is non-zero,
            // and a row with both non-zero counts in both.
            btnImportar.Boton_Click += (object s, EventArgs a) =>
            {
                string totalCargos = _lEllos.Sum(P => P.Cargo).ToString("#,##0.00");
                int regsCargos = _lEllos.Count(P => P.Cargo != 0);
                string totalAbonos = _lEllos.Sum(P => P.Abono).ToString("#,##0.00");
                int regsAbonos = _lEllos.Count(P => P.Abono != 0);

                string msg = " Totales Cargos: \n     Num.Regs. =  " + regsCargos + "      Total Importe =  " + totalCargos +
                              " \n\nTotales Abonos: \n     Num.Regs. =  " + regsAbonos + "      Total Importe =  " + totalAbonos + "\n";

                CajaAlerta.Mostrar(msg, enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.SoloOk, (ss, ee) =>
                 {
                     // Only the OK button raises the import event and closes the popup; any other
                     // answer returns focus to the Importar button.
                     if (ss.Equals(enumTipoBotonAlerta.AceptarOk))
                     {
                         if (Click_Importar != null) Click_Importar(_lEllos, new EventArgs());
                         this.Close();
                     }
                     else
                     {
                         btnImportar.Foco(1);
                     }
                 }, "Resultado de importación", "_Aceptar", "_Si", "_No", "_Cancelar", 400d);
            };
            // The bank sample image stays hidden until a check box is hovered.
            gridImagen.Visibility = Visibility.Collapsed;
        }

        #region Eventos Controles

        /// <summary>
        /// Resets the bank choice on every load so a file cannot be chosen before a bank, and shows
        /// the totals of the (initially empty) row list.
        /// </summary>
        private void EstadosCuentaConciliarImportarArchivoBanco_Loaded(object sender, RoutedEventArgs e)
        {
            _banco = 0;
            Sumar();
        }

        private void btnSeleccionarArchivo_Boton_Click(object sender, EventArgs e)
        {
            // The bank number decides the file extension, so file selection is blocked until a
            // bank is picked.
            if (_banco == 0)
            {
                CajaAlerta.Mostrar("Debe seleccionar un Banco", enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.Ok, null);
            }
            else
            {
                string filtro = "";
                // Numbers are the check box positions in ClickCheck's list; for example chkBanorte
                // is third, so 3 gives the .txt filter, and chkBanregio2 is fourteenth, so 14
                // gives .brl.
                switch (_banco)
                {
                    case 1:
                    case 2:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 12:
                    case 13:
                    case 15:
                        filtro = "Archivo separado por comas CSV(*.csv)|*.csv";
                        break;

                    case 3:
                    case 10:
                    case 11:
                        filtro = "Archivo de Texto (*.txt)|*.txt";
                        break;
                    case 14:
                        filtro = "Archivo de Texto (*.brl)|*.brl";
                        break;
                    case 16:
                        filtro = "Archivo de Texto (*.exp)|*.exp";
                        break;
                }
                var archivo = new OpenFileDialog();
                archivo.Multiselect = false;
                archivo.Filter = filtro;
                // ShowDialog returns a nullable bool; Value is true only when the user confirmed a
                // file.
                if (archivo.ShowDialog().Value)
                {
                    Stream archivoSubir = archivo.File.OpenRead();
                    string nombre = archivo.File.Name;
                    txtArchivo.Text = nombre;
                    var cliente = new WebClient();
                    // When the upload stream opens, the file is copied into it and both streams
                    // are closed before LeerArchivo runs, so the read request only goes out after
                    // the upload has been written.
                    cliente.OpenWriteCompleted += (ss, aa) => { PushData(archivoSubir, aa.Result); aa.Result.Close(); archivoSubir.Close(); LeerArchivo(); };
                    var p = new UriBuilder(Tools.ServerUri() + "Config/FileUploadMethod");
                    // The file name is put unescaped into the query string next to a fixed
                    // sessionId value.
                    p.Query = "sessionId=file&Filename=" + nombre;
                    cliente.OpenWriteAsync(p.Uri);
                }
            }
        }

        #endregion Eventos Controles

        #region Métodos

        private void MostrarOcultarImagen(bool mostrar, tipoBanco tipo)
        {
            // Shows or hides the image panel; the image path uses the enum value padded to two
            // digits, e.g. 3 becomes "03" and 12 stays "12".
            gridImagen.Visibility = mostrar ? Visibility.Visible : Visibility.Collapsed;
            imgBanco.Source = new BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/Conciliaciones/con_" + Convert.ToInt32(tipo).ToString("0#") + ".jpg", UriKind.RelativeOrAbsolute));
        }

        /// <summary>
        /// Makes the check boxes behave like radio buttons: only the clicked one stays checked and
        /// its 1-based position becomes _banco.
        /// </summary>
        private void ClickCheck(CajaCheck chk)
        {
            // The order of this list defines the bank numbers used by the file filter switch and
            // sent to the server, so reordering it changes which bank each box means.
            List<CajaCheck> lista = new List<CajaCheck>()
            {
                chkBanamex, chkBancomer, chkBanorte, chkBanregio, chkHSBC, chkSantander, chkBancomer2, chkScotiabank,
                chkBanorte2, chkSantander2, chkBanorte3, chkBajio, chkHSBC2, chkBanregio2, chkBanorte4, chkBancomer3
            };
            int p = 1;
            foreach (var item in lista)
            {
                // Boxes are matched by Name, so each check box must have a distinct name.
                item.IsChecked = (item.Name == chk.Name) ? true : false;
                if (item.Name == chk.Name) _banco = p;
                p++;
            }
            // Clears _list only; rows already loaded in _lEllos stay, so the totals shown are
            // unchanged until a new file is read.
            _list = new ListaConciliacionBancaria();
            Sumar();
        }

        private void LeerArchivo()
        {
            // Sends the bank, company, branch, CT ids and the invert flag; the file name is not
            // sent.
            AjaxRequest peticion = new AjaxRequest
            {
                Uri = "Tesoreria/LeerArchivoBanco",
                Params = new Dictionary<string, object>
                {
                    {"banco", _banco},
                    {"idEmp", _idEmp},
                    {"idSuc", _idSuc},
                    {"idCT", _idCT},
                    {"invertir", chkInvertir.IsChecked}
                }
            };
            peticion.AjaxResponse += (s, a) =>
                {
                    busy_importar_archivos_banco.IsBusy = false;
                    // The response replaces _lEllos entirely with the deserialized rows before
                    // filtering.
                    _lEllos = (ListaConciliacionBancaria)JsonManager.ConvertJsonToObject(typeof(ListaConciliacionBancaria), a.Result);
                    var listaEncima = new ListaConciliacionBancaria();
                    if (_lEllos.Count > 0)
                    {
                        ListaConciliacionBancaria listaModificada = new ListaConciliacionBancaria();
                        int fecha;
                        foreach (var reg in _lEllos)
                        {
                            fecha = Convert.ToInt32(reg.Fecha.Value.ToString("yyyyMMdd"));
                            // Both bounds are inclusive; rows on the first or last day of the
                            // period are kept.
                            if (_fechaInicio <= fecha && _fechaFin >= fecha)
                            {
                                listaModificada.Add(reg);
                            }
                            else
                            {
                                listaEncima.Add(reg);       //guardar los registros que no corresponden a la fecha seleccionada
                            }
                        }
                        _lEllos = listaModificada;          //guardar los registros que se importaran, es decir, solo los que corresponden a las fechas seleccionadas
                    }

                    // Rebuilds the pages from the filtered rows and resets the paginator to page
                    // 1; with no rows the paginator is reset and left empty.
                    _listaEllos = AsignarPaginadorGrid(_listaEllos, _lEllos, grdEllos, ctrlPaginadorEllos);
                    Sumar();
                    // Warns with the count of rows left out so the user knows the import is
                    // partial.
                    if (listaEncima.Count > 0)
                    {
                        CajaAlerta.Mostrar(String.Format("Existen {0} registros que no se incluyeron ya que no corresponden a la fecha según la indicación " +
                                                         "de Conciliación, Favor de Revisar.", listaEncima.Count), enumTipoAlerta.Informativa, enumTipoSecuenciaBotones.Ok, null);
                    }
                };
            // The request completes asynchronously; the busy indicator set just after it is
            // cleared in the response handler above.
            peticion.Request(null);
            busy_importar_archivos_banco.IsBusy = true;
            _list = new ListaConciliacionBancaria();
            // Empties the grid while the server reads the file so stale rows are not shown.
            grdEllos.FuenteDatos = _list;
        }

        /// <summary>
        /// Copies the input stream to the output in 4096-byte chunks until Read returns 0; the
        /// caller closes both streams.
        /// </summary>
        private void PushData(Stream input, Stream output)
        {
            byte[] bytes = new byte[4096];
            Int32 n;

            while ((n = input.Read(bytes, 0, bytes.Length)) != 0)
            {
                output.Write(bytes, 0, n);
            }
        }

        /// <summary>
        /// Shows the sums of all cargos and abonos in _lEllos, formatted with thousands separators
        /// and two decimals; an empty list shows 0.00.
        /// </summary>
        private void Sumar()
        {
            lblCargos.Text = _lEllos.Select(f => f.Cargo).Sum().ToString("#,##0.00");
            lblAbonos.Text = _lEllos.Select(f => f.Abono).Sum().ToString("#,##0.00");
        }

        /// <summary>
        /// Splits lista into consecutive pages of _totalPorPagina rows and shows the first; e.g.
        /// 320 rows give pages of 150, 150 and 20. The incoming page list is ignored and a new one
        /// is returned, which the caller must store.
        /// </summary>
        private List<ListaConciliacionBancaria> AsignarPaginadorGrid(List<ListaConciliacionBancaria> listaListaAsignar, ListaConciliacionBancaria lista, ctrlGrid grid, ctrlGridPaginador paginador)
        {
            ListaConciliacionBancaria listaVM = new ListaConciliacionBancaria();
            listaListaAsignar = new List<ListaConciliacionBancaria>();
            if (lista != null)
            {
                int contLVM = 0;
                for (int i = 0; i < lista.Count; i++)
                {
                    // A page is closed only when the next row arrives, so a full last page is
                    // added after the loop, not here.
                    if (contLVM == _totalPorPagina)
                    {
                        listaListaAsignar.Add(listaVM);
                        listaVM = new ListaConciliacionBancaria();
                        contLVM = 0;
                    }
                    listaVM.Add(lista[i]);
                    contLVM++;
                }
                // Adds the last partial or full page; with an empty list no page is added.
                if (listaVM.Count > 0)
                {
                    listaListaAsignar.Add(listaVM);
                }                
            }
            else
            {
                lista = new ListaConciliacionBancaria();
            }
            paginador.GridDatos = grid;
            paginador.NumeroRegistrosPorPagina = _totalPorPagina;
            paginador.Reiniciar();
            if (listaListaAsignar.Count > 0)
            {
                // The total row count is passed with the first page so the paginator can compute
                // the page count.
                paginador.AsignarRegistros(listaListaAsignar[0], lista.Count);
            }
            return listaListaAsignar;
        }

        /// <summary>
        /// Each navigation handler first saves the grid's current contents into the current page
        /// slot, so edits made on a page survive moving away from it.
        /// </summary>
        private void Paginador_btnPrimero_Click(List<ListaConciliacionBancaria> listaListaAsignar, ListaConciliacionBancaria lista, ctrlGrid grid, ctrlGridPaginador paginador)
        {
            if (listaListaAsignar != null && listaListaAsignar.Count > 0)
            {
                GuardarCambiosListaRelacionar(listaListaAsignar, paginador, grid);
                paginador.Inicio = 0;
                paginador.Limite = _totalPorPagina;
                paginador.PaginaActual = 1;
                paginador.AsignarRegistros(listaListaAsignar[0], lista.Count);
            }
        }

        private void Paginador_btnAnterior_Click(List<ListaConciliacionBancaria> listaListaAsignar, ListaConciliacionBancaria lista, ctrlGrid grid, ctrlGridPaginador paginador)
        {
            // Only moves back when not already on page 1.
            if (listaListaAsignar != null && listaListaAsignar.Count > 0 && paginador.PaginaActual > 1)
            {
                GuardarCambiosListaRelacionar(listaListaAsignar, paginador, grid);
                paginador.Inicio -= paginador.NumeroRegistrosPorPagina;
                paginador.Limite -= paginador.NumeroRegistrosPorPagina;
                paginador.PaginaActual--;
                paginador.AsignarRegistros(listaListaAsignar[paginador.PaginaActual - 1], lista.Count);
            }
        }

        private void Paginador_btnSiguiente_Click(List<ListaConciliacionBancaria> listaListaAsignar, ListaConciliacionBancaria lista, ctrlGrid grid, ctrlGridPaginador paginador)
        {
            if (listaListaAsignar != null && listaListaAsignar.Count > 0)
            {
                GuardarCambiosListaRelacionar(listaListaAsignar, paginador, grid);
                // Changes are saved even when already on the last page, but the page only advances
                // while below TotalPaginas.
                if (paginador.PaginaActual < paginador.TotalPaginas)
                {
                    paginador.Inicio += paginador.NumeroRegistrosPorPagina;
                    paginador.Limite += paginador.NumeroRegistrosPorPagina;
                    paginador.PaginaActual++;
                    paginador.AsignarRegistros(listaListaAsignar[paginador.PaginaActual - 1], lista.Count);
                }
            }
        }

        private void Paginador_btnUltimo_Click(List<ListaConciliacionBancaria> listaListaAsignar, ListaConciliacionBancaria lista, ctrlGrid grid, ctrlGridPaginador paginador)
        {
            if (listaListaAsignar != null && listaListaAsignar.Count > 0)
            {
                GuardarCambiosListaRelacionar(listaListaAsignar, paginador, grid);
                // Offsets for the last page; e.g. with 3 pages Inicio becomes 300 and Limite 450
                // even if that page holds fewer rows.
                paginador.Inicio = (paginador.NumeroRegistrosPorPagina * paginador.TotalPaginas) - paginador.NumeroRegistrosPorPagina;
                paginador.Limite = paginador.NumeroRegistrosPorPagina * paginador.TotalPaginas;
                paginador.PaginaActual = listaListaAsignar.Count;
                paginador.AsignarRegistros(listaListaAsignar[listaListaAsignar.Count - 1], lista.Count);
            }
        }

        /// <summary>
        /// Overwrites the slot of the current page with the grid's rows; PaginaActual must be at
        /// least 1 and within the page list.
        /// </summary>
        private void GuardarCambiosListaRelacionar(List<ListaConciliacionBancaria> listaListaAsignar, ctrlGridPaginador paginador, ctrlGrid grid)
        {
            listaListaAsignar[paginador.PaginaActual - 1] = grid.ObtenerListaDatos();
        }

        /// <summary>
        /// Jumps to the page holding a zero-based row index and selects that row; e.g. row 320 goes
        /// to page 3 as its 21st row.
        /// </summary>
        private void SeleccionarRenglon(List<ListaConciliacionBancaria> listaListaAsignar, ListaConciliacionBancaria lista, ctrlGrid grid, ctrlGridPaginador paginador, int renglon)
        {
            GuardarCambiosListaRelacionar(listaListaAsignar, paginador, grid);
            // Integer division gives the zero-based page; adding 1 makes it the paginator's
            // 1-based page number.
            int paginaDestino = (renglon / _totalPorPagina) + 1;
            int _renglon = renglon - (_totalPorPagina * (paginaDestino - 1));
            paginador.Inicio = _totalPorPagina * (paginaDestino - 1);
            paginador.Limite = _totalPorPagina * paginaDestino;
            paginador.PaginaActual = paginaDestino;
            paginador.AsignarRegistros(listaListaAsignar[paginador.PaginaActual - 1], lista.Count);

            // Selection is delayed 100 ms so the grid has the new page's rows before the row is
            // selected; the grid call takes a 1-based row.
            Tools.TimerUnaSolaVez(100, (s, a) =>
            {
                grid.SeleccionarRenglon(_renglon + 1, false, false, false, false, true, false);
            });
        }

        #endregion Métodos
    }
}
