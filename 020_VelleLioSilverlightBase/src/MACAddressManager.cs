/*
 * Reads a MAC address asynchronously through WMI over COM automation. BeginGetMACAddress starts a
 * query for IP-enabled network adapters. Each adapter the sink reports triggers EndGetMACAddress,
 * which stores that adapter's MACAddress and raises OnGetMACAddressCompleted. With several
 * adapters the event fires several times, and the property ends on the last one reported.
 */
using System;
using System.Runtime.InteropServices.Automation;
using System.Windows;

namespace VelleLio.Silverlight.Base
{
       public class MACAddressManager
    {
        public string MACAddress { get; private set; }

        dynamic sWbemServices;
        dynamic sWbemSink;

        public event EventHandler OnGetMACAddressCompleted;

        void EndGetMACAddress(object sender, EventArgs e)
        {
            dynamic sender2 = sender;
            this.MACAddress = sender2.MACAddress;
            if (this.OnGetMACAddressCompleted != null)
            {
                this.OnGetMACAddressCompleted(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Without elevated permissions or automation support nothing is queried, and the
        /// completion event is never raised.
        /// </summary>
        public void BeginGetMACAddress()
        {
            // application must be OOB with elevated permissions and Automation must be enabled
            if (Application.Current.HasElevatedPermissions && AutomationFactory.IsAvailable)
            {
                dynamic locator = AutomationFactory.CreateObject("WbemScripting.SWBemLocator");
                this.sWbemServices = locator.ConnectServer(".");
                this.sWbemServices.Security_.ImpersonationLevel = 3;

                sWbemSink = AutomationFactory.CreateObject("WbemScripting.SWbemSink");
                EventHandler eh = this.EndGetMACAddress;

                sWbemSink.OnObjectReady += eh;

                string sInstancesOfQuery = "SELECT * FROM Win32_NetworkAdapterConfiguration where IPEnabled=true";
                this.sWbemServices.ExecQueryAsync(this.sWbemSink, sInstancesOfQuery);
            }
        }
    }
}
