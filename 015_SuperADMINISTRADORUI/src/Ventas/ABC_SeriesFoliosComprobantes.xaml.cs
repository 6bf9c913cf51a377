/*
 * Reconfigures the series and folios page from a scheme key: the key decides whether the
 * certificate grid can be used, whether the two PAC groups are shown, which fields of the bound
 * folio history are cleared and which PAC fields are required. The outcome also depends on
 * chkUtilizarEmpresa, the two test-data checkboxes and the two PAC combos, read as they stand at
 * the time of the call. The method first sets visibility and enabled state, then writes to
 * Pmanager.Entidad.HistFolios, then sets EsObligatorio flags, and finally passes the same key to
 * HabilitaDeshabilitaObligatoriosFolios.
 */
#region
using System.Windows;
using System.Windows.Controls;
using C1.Silverlight;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Fileds;
using Microsoft.Win32;
using SuperADMINISTRADOR.UI.Core;

using System.Windows.Controls.Navigation;

using SuperADMINISTRADOR.UI.AdministradorSoapService;

using SuperADMINISTRADOR.UI.Facturacion;
#endregion

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class SeriesFoliosComprobantes : PaginaBase
    {
        /// <summary>
        /// A few key sets recur: 60, 61, 70, 71 and 91 unlock the certificate grid; only 70, 71 and
        /// 91 can show the PAC groups; 10 plus those five clear VigHasta; 10, 70, 71 and 91 clear
        /// approval data and RutaCBB; only 50 and 60 show the folio fields. For example, key 61
        /// enables the certificate grid, hides and clears both PAC groups, nulls VigHasta but keeps
        /// AnoAprob, NoAprob and RutaCBB, and collapses the folio fields.
        /// </summary>
        void HabilitaDeshabilitaControlesporEsquema(int claveEsquema)
        {
            cboSegundoFormatoImpresion.IsEnabled = false;
            // Only children that are Control instances are toggled, here and in the else branch;
            // other elements inside gCertificados keep their state, and BloqueodeTabsCertificados
            // is made visible.
            if (claveEsquema != 60 && claveEsquema != 61 && claveEsquema != 70 && claveEsquema != 71 && claveEsquema != 91)
            {
                BloqueodeTabsCertificados.Visibility = Visibility.Visible;
                foreach (var childControl in gCertificados.Children)
                {
                    if (childControl is Control)
                    {
                        (childControl as Control).IsEnabled = false;
                    }
                }
            }
            else
            {
                foreach (var childControl in gCertificados.Children)
                {
                    if (childControl is Control)
                    {
                        (childControl as Control).IsEnabled = true;
                    }
                }
                // IsChecked is a nullable bool, so the overlay is collapsed only when the box is
                // explicitly unchecked; a null state keeps it visible even for a
                // certificate-enabled key.
                if (chkUtilizarEmpresa.IsChecked == false)
                {
                    BloqueodeTabsCertificados.Visibility = Visibility.Collapsed;
                }
                else
                {
                    BloqueodeTabsCertificados.Visibility = Visibility.Visible;
                }
            }
            // The same nullable rule applies: the PAC groups appear only when chkUtilizarEmpresa
            // is exactly false, and a true or null state falls to the else branch, which hides and
            // clears them.
            if ((claveEsquema == 70 || claveEsquema == 71 || claveEsquema == 91) && chkUtilizarEmpresa.IsChecked == false)
            {
                //los pacs solo se muestran cuando se facturara los comprobantes con el nuevo esquema de facturacion del SAT
                chkPac1Activo.Visibility = Visibility.Visible;
                chkPac2Activo.Visibility = Visibility.Visible;
                chkNoCancelaAsincrono.Visibility = Visibility.Visible;
                lblPacsSection.Visibility = Visibility.Visible;
                LineaPacs.Visibility = Visibility.Visible;

                cboPAC.Visibility = Visibility.Visible;
                chkValidarPac1.Visibility = chkValidarPac2.Visibility = Visibility.Visible;
                chkUsarDatosPruebaPAC.Visibility = Visibility.Visible;
                txtUsuarioPAC.Visibility = Visibility.Visible;
                txtContraseñaPAC.Visibility = Visibility.Visible;

                cboPAC2.Visibility = Visibility.Visible;
                chkUsarDatosPruebaPAC2.Visibility = Visibility.Visible;
                txtUsuarioPAC2.Visibility = Visibility.Visible;
                txtContraseñaPAC2.Visibility = Visibility.Visible;

                // With test data on, the user and password boxes are disabled but stay visible;
                // the nested check on id 3 then decides their visibility in both branches.
                if (chkUsarDatosPruebaPAC.IsChecked == true)
                {
                    txtUsuarioPAC.IsEnabled = false;
                    txtContraseñaPAC.IsEnabled = false;

                    // Id 3 forces test data off, locks the checkbox and hides the credentials.
                    // Because the checkbox is now cleared, the next call takes the else branch,
                    // which re-enables the boxes while they stay hidden.
                    if (cboPAC.SelectedId == 3)
                    {
                        chkUsarDatosPruebaPAC.IsChecked = false;
                        chkUsarDatosPruebaPAC.IsEnabled = false;
                        txtUsuarioPAC.Visibility = Visibility.Collapsed;
                        txtContraseñaPAC.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        chkUsarDatosPruebaPAC.IsEnabled = true;
                        txtUsuarioPAC.Visibility = Visibility.Visible;
                        txtContraseñaPAC.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    txtUsuarioPAC.IsEnabled = true;
                    txtContraseñaPAC.IsEnabled = true;
                    if (cboPAC.SelectedId == 3)
                    {
                        chkUsarDatosPruebaPAC.IsChecked = false;
                        chkUsarDatosPruebaPAC.IsEnabled = false;
                        txtUsuarioPAC.Visibility = Visibility.Collapsed;
                        txtContraseñaPAC.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        chkUsarDatosPruebaPAC.IsEnabled = true;
                        txtUsuarioPAC.Visibility = Visibility.Visible;
                        txtContraseñaPAC.Visibility = Visibility.Visible;
                    }
                }

                // The second PAC group follows the same rules against cboPAC2 and its own
                // test-data checkbox, including the id 3 case.
                if (chkUsarDatosPruebaPAC2.IsChecked == true)
                {
                    txtUsuarioPAC2.IsEnabled = false;
                    txtContraseñaPAC2.IsEnabled = false;
                    if (cboPAC2.SelectedId == 3)
                    {
                        chkUsarDatosPruebaPAC2.IsChecked = false;
                        chkUsarDatosPruebaPAC2.IsEnabled = false;
                        txtUsuarioPAC2.Visibility = Visibility.Collapsed;
                        txtContraseñaPAC2.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        chkUsarDatosPruebaPAC2.IsEnabled = true;
                        txtUsuarioPAC2.Visibility = Visibility.Visible;
                        txtContraseñaPAC2.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    txtUsuarioPAC2.IsEnabled = true;
                    txtContraseñaPAC2.IsEnabled = true;
                    if (cboPAC2.SelectedId == 3)
                    {
                        chkUsarDatosPruebaPAC2.IsChecked = false;
                        chkUsarDatosPruebaPAC2.IsEnabled = false;
                        txtUsuarioPAC2.Visibility = Visibility.Collapsed;
                        txtContraseñaPAC2.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        chkUsarDatosPruebaPAC2.IsEnabled = true;
                        txtUsuarioPAC2.Visibility = Visibility.Visible;
                        txtContraseñaPAC2.Visibility = Visibility.Visible;
                    }
                }
            }
            else
            {
                // Besides hiding the groups, this branch wipes both users and passwords and resets
                // both combos to id 0. Switching away from a PAC key and back therefore starts
                // with empty PAC settings.
                chkNoCancelaAsincrono.Visibility = Visibility.Collapsed;

                chkPac1Activo.Visibility = Visibility.Collapsed;
                chkPac2Activo.Visibility = Visibility.Collapsed;
                chkUsarDatosPruebaPAC.Visibility = Visibility.Collapsed;

                lblPacsSection.Visibility = Visibility.Collapsed;
                cboPAC.Visibility = Visibility.Collapsed;
                chkValidarPac1.Visibility = chkValidarPac2.Visibility = Visibility.Collapsed;
                txtUsuarioPAC.Visibility = Visibility.Collapsed;
                txtContraseñaPAC.Visibility = Visibility.Collapsed;
                LineaPacs.Visibility = Visibility.Collapsed;

                chkUsarDatosPruebaPAC2.Visibility = Visibility.Collapsed;
                cboPAC2.Visibility = Visibility.Collapsed;
                txtUsuarioPAC2.Visibility = Visibility.Collapsed;
                txtContraseñaPAC2.Visibility = Visibility.Collapsed;

                // These values are cleared on every call that reaches this branch, including a
                // call made only because chkUtilizarEmpresa is checked under key 70, 71 or 91.
                txtUsuarioPAC.Text = string.Empty;
                txtContraseñaPAC.Text = string.Empty;
                cboPAC.SelectedId = 0;

                txtUsuarioPAC2.Text = string.Empty;
                txtContraseñaPAC2.Text = string.Empty;
                cboPAC2.SelectedId = 0;

                cboSegundoFormatoImpresion.IsEnabled = true;
            }
            // Only the first two history entries are touched, each guarded by Count. A null or
            // empty list changes nothing, and a list with one entry updates only index 0.
            if (claveEsquema == 10 ||
                claveEsquema == 60 ||
                claveEsquema == 61 ||
                claveEsquema == 70 ||
                claveEsquema == 71 ||
                claveEsquema == 91)
            {
                if (Pmanager.Entidad.HistFolios != null)
                {
                    if (Pmanager.Entidad.HistFolios.Count != 0)
                    {
                        Pmanager.Entidad.HistFolios[0].VigHasta = null;
                        if (Pmanager.Entidad.HistFolios.Count > 1)
                        {
                            Pmanager.Entidad.HistFolios[1].VigHasta = null;
                        }
                    }
                }
            }
            // Approval year and number become null, while RutaCBB becomes an empty string rather
            // than null; the same Count guards limit the change to at most two entries.
            if (claveEsquema == 10 || claveEsquema == 70 || claveEsquema == 71 || claveEsquema == 91)
            {
                if (Pmanager.Entidad.HistFolios != null)
                {
                    if (Pmanager.Entidad.HistFolios.Count > 0)
                    {
                        Pmanager.Entidad.HistFolios[0].AnoAprob = null;
                        Pmanager.Entidad.HistFolios[0].NoAprob = null;
                    }
                    if (Pmanager.Entidad.HistFolios.Count > 1)
                    {
                        Pmanager.Entidad.HistFolios[1].AnoAprob = null;
                        Pmanager.Entidad.HistFolios[1].NoAprob = null;
                    }
                    if (Pmanager.Entidad.HistFolios.Count > 0)
                    {
                        Pmanager.Entidad.HistFolios[0].RutaCBB = string.Empty;
                    }
                    if (Pmanager.Entidad.HistFolios.Count > 1)
                    {
                        Pmanager.Entidad.HistFolios[1].RutaCBB = string.Empty;
                    }
                }
            }

            // Keys 50 and 60 show the folio fields, and every other key, including 61, collapses
            // them.
            if (claveEsquema == 50)
                HabilitarFolios(Visibility.Visible);
            else if (claveEsquema == 60)
                HabilitarFolios(Visibility.Visible);
            else
                HabilitarFolios(Visibility.Collapsed);

            // cboPAC is required only for 70, 71 or 91 with chkUtilizarEmpresa exactly false. The
            // user and password follow it except when id 3 is selected, matching the branch above
            // that hides them for that id. These flags cover the first PAC only; cboPAC2 and its
            // credentials are not marked required here.
            if (claveEsquema == 70 || claveEsquema == 71 || claveEsquema == 91)
            {
                if (chkUtilizarEmpresa.IsChecked == false)
                {
                    cboPAC.EsObligatorio = true;
                    if (cboPAC.SelectedId != 3)
                    {
                        txtUsuarioPAC.EsObligatorio = true;
                        txtContraseñaPAC.EsObligatorio = true;
                    }
                    else
                    {
                        txtUsuarioPAC.EsObligatorio = false;
                        txtContraseñaPAC.EsObligatorio = false;
                    }
                }
                else
                {
                    cboPAC.EsObligatorio = false;
                    txtUsuarioPAC.EsObligatorio = false;
                    txtContraseñaPAC.EsObligatorio = false;
                }
            }
            else
            {
                cboPAC.EsObligatorio = false;
                txtUsuarioPAC.EsObligatorio = false;
                txtContraseñaPAC.EsObligatorio = false;
            }
            // Uses the same key set as the first block, so whenever the certificate grid was
            // disabled above, its validity dates, file paths and private-key password are emptied
            // as well.
            if (claveEsquema != 60 && claveEsquema != 61 && claveEsquema != 70 && claveEsquema != 71 && claveEsquema != 91)
            {
                cFVigenteDesdeCS.Text = string.Empty;
                cFVigenteHastaCS.Text = string.Empty;
                txtContraseñaClavePrivadaCertificadosVigente.Text = string.Empty;
                txtRutaCertificadoVigente.Text = string.Empty;
                txtRutaClavePrivadaVigente.Text = string.Empty;

                cFVigenteDesdeCA.Text = string.Empty;
                cFVigenteHastaCA.Text = string.Empty;
                txtContraseñaClavePrivadaCertificadosVigente.Text = string.Empty;
                txtRutaCertificadoAnterior.Text = string.Empty;
                txtRutaClavePrivadaAnterior.Text = string.Empty;
            }
            cboSegundoFormatoImpresion.IsEnabled = true;
            // Runs last, after HabilitarFolios has applied folio visibility for the same key.
            HabilitaDeshabilitaObligatoriosFolios(claveEsquema);
        }
    }
}
