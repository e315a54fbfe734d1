/*
 * Keeps idle display controls in one list per type so they can be handed out again instead of
 * rebuilt. A single instance exists from type load, but GetInstance refuses it until Initialize
 * has stored the event handlers that new controls are wired to. Each Get method takes the oldest
 * idle control or, if none is left, builds a new one with the current font size and subscribes the
 * stored handlers. Return methods put a control back at the end of its list, and
 * ReturnDisplayControl picks the list by the control's runtime type.
 */
using System;
using System.Collections.Generic;
using EvteRo.Components;
using EvteRo.Util;
using System.Windows.Forms;

namespace EvteRo.GUI.Util {
    /// <summary>
    /// Contains UI components, preventing the recreation of such components as much as possible.
    /// </summary>
    class GUIComponentPool {
        internal enum Type {
            DictionaryDisplayControl = 0,
            TranslationDisplayControl = 1,
            Translation2DisplayControl = 2
        }

        /// <summary>
        /// Only Initialize sets this, and GetInstance throws until it is true. The instance below
        /// already exists, so Initialize can write to it first.
        /// </summary>
        private static bool _initialized = false;
        private static GUIComponentPool instance = new GUIComponentPool();

        /// <summary>
        /// Controls are taken from index 0 and returned to the end, so reuse is first-in-first-out.
        /// </summary>
        List<DictionaryDisplayControl> availableDictionaryCtrls = new List<DictionaryDisplayControl>();
        List<TranslationDisplayControl> availableTranslationCtrls = new List<TranslationDisplayControl>();
        List<Translation2DisplayControl> availableTranslation2Ctrls = new List<Translation2DisplayControl>();

        /// <summary>
        /// Stored by Initialize and subscribed only when a new control is constructed.
        /// </summary>
        private TranslationDisplayControl.TranslateClickEventHandler 
            translationClickHandler;
        private Translation2DisplayControl.Translate2TranslateEventHandler 
            translation2TranslateHandler;
        private Translation2DisplayControl.Translate2TranslateStrDirectEventHandler 
            translation2TranslateStrDirectHandler;

        private GUIComponentPool() {}

        internal static void Initialize(TranslationDisplayControl.TranslateClickEventHandler inTranslationDoubleClickHandler,
         Translation2DisplayControl.Translate2TranslateEventHandler inTranslation2TranslateHandler,
         Translation2DisplayControl.Translate2TranslateStrDirectEventHandler inTranslation2TranslateStrDirectHandler) {
          // A null argument keeps any handler stored by an earlier call, so a second Initialize
          // can replace some handlers and keep others. Controls that already exist keep whatever
          // they were subscribed to when they were built.
          if (inTranslationDoubleClickHandler != null) {
            instance.translationClickHandler = inTranslationDoubleClickHandler;
          }

          if (inTranslation2TranslateHandler != null) {
            instance.translation2TranslateHandler = inTranslation2TranslateHandler;
          }

          if (inTranslation2TranslateStrDirectHandler != null) {
            instance.translation2TranslateStrDirectHandler = inTranslation2TranslateStrDirectHandler;
          }

          // Set even when all three handlers are null, in which case new controls get no
          // subscriptions.
          _initialized = true;
        }

        /// <summary>
        /// Singleton, available once initialized.
        /// </summary>
        internal static GUIComponentPool GetInstance()
        {
            if (!_initialized) {
                throw new WelvaFenException("GUIComponentPool not initalized");
            }

            return instance;
        }

        internal DictionaryDisplayControl GetDictionaryDisplayControl()
        {
            DictionaryDisplayControl retCtrl = null;
            if (availableDictionaryCtrls.Count > 0)
            {
                // For example, with idle controls [A, B] this returns A and leaves [B].
                retCtrl = availableDictionaryCtrls[0];
                availableDictionaryCtrls.RemoveAt(0);
                
            }
            else
            {
                retCtrl = new DictionaryDisplayControl(AppSettings.GetAppSettings().FontSize);
            }

            return retCtrl;
        }

        /// <summary>
        /// Marks the given display control as being available for reuse.
        /// </summary>
        internal void ReturnDictionaryDisplayControl(DictionaryDisplayControl inCtrl)
        {
            // The control's own ReturnGUIComponents runs before it is listed as idle again.
            inCtrl.ReturnGUIComponents();
            availableDictionaryCtrls.Add(inCtrl);
        }

        internal TranslationDisplayControl GetTranslationDisplayControl()
        {
            AppSettings appSettings = AppSettings.GetAppSettings();
            TranslationDisplayControl retCtrl = null;
            if (availableTranslationCtrls.Count > 0)
            {
                retCtrl = availableTranslationCtrls[0];
                availableTranslationCtrls.RemoveAt(0);
                // Applies any font size change made since the control was built.
                retCtrl.FontSize = appSettings.FontSize;
            }
            else
            {
                retCtrl = new TranslationDisplayControl(appSettings.FontSize);
                // Only new controls are subscribed here. A reused control kept its subscription
                // from construction, and adding it again would make the handler run twice per
                // event.
                if (translationClickHandler != null) {
                    retCtrl.TranslateClickEvent += translationClickHandler;
                }
            }

            return retCtrl;
        }

        /// <summary>
        /// Marks the given display control as being available for reuse.
        /// </summary>
        internal void ReturnTranslationDisplayControl(TranslationDisplayControl inCtrl)
        {
            // The control is added as it is, with no cleanup call, unlike the other two return
            // paths.
            availableTranslationCtrls.Add(inCtrl);
        }

        internal Translation2DisplayControl GetTranslation2DisplayControl(Panel inContainingPanel)
        {
            AppSettings appSettings = AppSettings.GetAppSettings();
            Translation2DisplayControl retCtrl = null;
            if (availableTranslation2Ctrls.Count > 0)
            {
                retCtrl = availableTranslation2Ctrls[0];
                availableTranslation2Ctrls.RemoveAt(0);
                retCtrl.FontSize = appSettings.FontSize;
            }
            else
            {
                // The panel argument is used only here, so a reused control keeps the panel it was
                // first built with.
                retCtrl = new Translation2DisplayControl(appSettings.FontSize, inContainingPanel);

                if (translation2TranslateHandler != null) {
                    retCtrl.Translate2TranslateEvent += translation2TranslateHandler;
                }
                if (translation2TranslateStrDirectHandler != null) {
                    retCtrl.Translate2StrDirectTranslateEvent += translation2TranslateStrDirectHandler;
                }
            }

            return retCtrl;
        }

        /// <summary>
        /// Marks the given display control as being available for reuse.
        /// </summary>
        internal void ReturnTranslation2DisplayControl(Translation2DisplayControl inCtrl)
        {
            // ClearObject runs on the control before it becomes available for reuse.
            inCtrl.ClearObject();
            availableTranslation2Ctrls.Add(inCtrl);
        }

        internal void ReturnDisplayControl(UserControl dispCtrl)
        {
            // Dictionary controls are not handled here, and neither is null, since the `is` checks
            // fail for it. Both fall through to the exception.
            if (dispCtrl is TranslationDisplayControl)
            {
                ReturnTranslationDisplayControl((TranslationDisplayControl) dispCtrl);
                return;
            }
            if (dispCtrl is Translation2DisplayControl)
            {
                ReturnTranslation2DisplayControl((Translation2DisplayControl)dispCtrl);
                return;
            }
            throw new WelvaFenException("Invalid translation display type");
        }
    }
}
