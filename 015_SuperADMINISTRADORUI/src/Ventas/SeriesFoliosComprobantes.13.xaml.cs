/*
 * Blocks saving a stored Serie/Folio whose company, branch or voucher type no longer matches the
 * ids it held. It also re-selects the current tab after a one-shot timer when the scheme key is 60
 * to 71 and the certificates tab is shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class SeriesFoliosComprobantes : PaginaBase
    {
        /// <summary>
        /// A new record (Id 0) always passes. A stored one is checked against _idEmp, _idSuc and
        /// _idTipoCom in that order, and only the first mismatch raises an alert and returns false.
        /// </summary>
        bool ValidarCambiosIds()
        {
            // The {0} marker is filled with Replace rather than string.Format.
            string mReemplazar = "Se modificó {0} que identifica a la Serie/Folio y no se puede actualizar" +
                "\n\nDebe seleccionar el dato correcto y proceda a Guardar de nuevo";
            Boolean mTodoOK = true;

            if (Pmanager.Entidad.Id != 0)
            {
                if (_idEmp != Pmanager.Entidad.Empresa.Id)
                {
                    CajaAlerta.Mostrar(mReemplazar.Replace("{0}", "La Empresa"), enumTipoAlerta.Alerta);
                    mTodoOK = false;
                }
                else if (_idSuc != Pmanager.Entidad.Sucursal.Id)
                {
                    CajaAlerta.Mostrar(mReemplazar.Replace("{0}", "La Sucursal"), enumTipoAlerta.Alerta);
                    mTodoOK = false;
                }
                else if (_idTipoCom != Pmanager.Entidad.TipoComprobante.Id)
                {
                    CajaAlerta.Mostrar(mReemplazar.Replace("{0}", "El Tipo de comprobante"), enumTipoAlerta.Alerta);
                    mTodoOK = false;
                }
            }

            return mTodoOK;
        }

        private void ActivaTabs()
        {
            Int32 mActivo = Tab1.SelectedIndex;

            Int32 mOpc = Pmanager.Entidad.Esquema.Clave;
            if (mOpc >= 60 && mOpc <= 71 && tabCertificados.IsEnabled && tabCertificados.Visibility == Visibility.Visible)
            {
                var mPausa = 100;
                EventHandler mSumTime = delegate
                {
                    if (tabFolios.IsEnabled && tabFolios.Visibility == Visibility.Visible)
                    {
                        // Moving to the first tab and back to the index saved before the delay
                        // re-applies the selection; if that index is 0, nothing changes.
                        Tab1.SelectedIndex = 0;
                        Tab1.SelectedIndex = mActivo;
                        // Clearing _primerPaso here means later runs reset the button bar only
                        // while _cargandoForma is set.
                        if (_cargandoForma || _primerPaso)
                        {
                            _primerPaso = false;
                            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                        }
                    }
                };

                // The handler runs after the pause, so it checks the folios tab as it is then.
                Tools.TimerUnaSolaVez(mPausa, mSumTime);
            }
        }
    }

}
