using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using EvteRo.Dictionaries;
using EvteRo.QuanoRex;
using EvteRo.Util;
using QuanoRex.PluginService;

namespace EvteRo.GUI
{
    /// <summary>
    /// The pen part of the main window: a plug-in client of the pen core over the client endpoint
    /// of the program's config. Scans are corrected by the scan rules and looked up; the pen status
    /// is shown in the status bar and the tray icon. Callbacks arrive on another thread and are
    /// handed to the window's thread.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false)]
    public partial class MainForm : ICPenPluginServiceCallback
    {
        private static readonly string penClientName = Assembly.GetExecutingAssembly().GetName().Name;

        private DuplexChannelFactory<ICPenPluginService> penFactory;
        private ICPenPluginService penService;
        private Timer penTimer;
        private PenStatus penStatus;

        partial void PenStart()
        {
            // Not connected: tries again on every tick; connected: keeps the session.
            penTimer = new Timer(components);
            penTimer.Interval = 3000;
            penTimer.Tick += delegate { PenKeepConnected(); };
            penTimer.Start();
            PenKeepConnected();
        }

        partial void PenClose()
        {
            penTimer.Stop();
            if (penService != null)
            {
                try
                {
                    penService.Disconnect(penClientName);
                }
                catch (Exception)
                {
                }
            }
            PenAbort();
        }

        /// <summary>
        /// Abort, not Close: Mono's close of a duplex session times out at once and then holds the
        /// process for the close timeout. A factory is used for one channel only: under Mono an
        /// aborted channel disposes its factory.
        /// </summary>
        private void PenAbort()
        {
            if (penService != null)
            {
                ((ICommunicationObject)penService).Abort();
            }
            if (penFactory != null)
            {
                penFactory.Abort();
            }
            penService = null;
            penFactory = null;
        }

        /// <summary>
        /// Any failed call counts as the pen core gone.
        /// </summary>
        private void PenKeepConnected()
        {
            try
            {
                if (penService == null)
                {
                    PenConnect();
                }
                else
                {
                    penService.KeepAlive();
                }
            }
            catch (Exception)
            {
                PenCoreGone();
            }
        }

        private void PenConnect()
        {
            penFactory = new DuplexChannelFactory<ICPenPluginService>(new InstanceContext(this), "NetTcpBinding_ICPenPluginService");
            ICPenPluginService service = penFactory.CreateChannel();
            penService = service;
            QuanoRexConnectionStatus status;
            service.Connect(out status, penClientName);
            if (status != QuanoRexConnectionStatus.CONNECTION_OK)
            {
                PenCoreGone();
                return;
            }

            AppSettings settings = AppSettings.GetAppSettings();
            List<int> lcids = new List<int>();
            foreach (EvteRoObj dict in EvteRoManager.GetInstance().GetAllDictionaries())
            {
                int lcid = Convert.ToInt32(dict.GetInputLanguage());
                if (!lcids.Contains(lcid))
                {
                    lcids.Add(lcid);
                }
            }
            QuanoRexClient client = new QuanoRexClient();
            client.Name = penClientName;
            client.AssemblyPath = Assembly.GetExecutingAssembly().Location;
            client.FunctionButtonString = settings.FunctionButtonString;
            client.PlayFailSound = settings.PlaySound;
            client.InputLanguages = service.LCIDToQuanoRexInputLanguage(lcids.ToArray());
            service.UpdateClientProfile(client);

            QuanoRexInfo info = QuanoRexInfo.GetInstance();
            info.IsQuanoRexCoreConnected = true;
            info.IsPenConnected = service.IsPenConnected();
            info.PenSerialNumber = service.GetQuanoRexSerialNr();
            info.PenVersionNumber = service.GetQuanoRexCoreVersion();
            ShowPenStatus(info.IsPenConnected ? PenStatus.CONNECTED : PenStatus.DISCONNECTED);
        }

        private void PenCoreGone()
        {
            PenAbort();
            QuanoRexInfo.GetInstance().IsQuanoRexCoreConnected = false;
            QuanoRexInfo.GetInstance().IsPenConnected = false;
            ShowPenStatus(PenStatus.CPENCORE_DISCONNECTED);
        }

        private void ShowPenStatus(PenStatus status)
        {
            penStatus = status;
            // TXT_PENSTATUS_CONNECTED, TXT_PENSTATUS_DISCONNECTED, TXT_PENSTATUS_CPENCORE_DISCONNECTED
            toolStripStatusLabel_Pen.Text = TextManager.GetInstance().GetText("TXT_PENSTATUS_" + status);
            notifyIcon.Icon = status == PenStatus.CONNECTED ? Properties.Resources.WelvaFenConnected : Properties.Resources.WelvaFenNotConnected;
        }

        private void ShowScan(string text)
        {
            ShowPenStatus(penStatus);
            TranslateText(text);
        }

        private void ScanFailed()
        {
            toolStripStatusLabel_Pen.Text = TextManager.GetInstance().GetText("TXT_PENSTATUS_SCAN_FAILED");
        }

        void ICPenPluginServiceCallback.NewScanComplete(QuanoRexMessage msg)
        {
            if (String.IsNullOrEmpty(msg.Text))
            {
                BeginInvoke(new ScanFailedDelegate(ScanFailed));
            }
            else
            {
                BeginInvoke(new ShowFlashInfoDelegate(ShowScan), ScanRules.GetInstance().CorrectText(msg.Text));
            }
        }

        void ICPenPluginServiceCallback.ServerClosing()
        {
            BeginInvoke(new MethodInvoker(PenCoreGone));
        }

        void ICPenPluginServiceCallback.ButtonDown()
        {
            BeginInvoke(new MethodInvoker(delegate { TextToCursor.SendString2(inputBox.Text); }));
        }

        void ICPenPluginServiceCallback.PenConnect(bool connect)
        {
            QuanoRexInfo.GetInstance().IsPenConnected = connect;
            BeginInvoke(new MethodInvoker(delegate { ShowPenStatus(connect ? PenStatus.CONNECTED : PenStatus.DISCONNECTED); }));
        }

        // The answer itself tells the core that the client is there.
        void ICPenPluginServiceCallback.PingFromServer()
        {
        }

        // The program has no use for the pen's button or profile changes.
        void ICPenPluginServiceCallback.ActiveButton(int buttonId)
        {
        }

        void ICPenPluginServiceCallback.ActiveProfileChanged(string profileName)
        {
        }
    }
}
