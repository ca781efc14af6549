/*
 * Provides two base forms, one on XtraForm and one on RibbonForm, that share the same loading
 * overlay and close handling. Setting IsLoading to true creates a RalsarelWaitControl once, fills
 * it with LoadingHeader and LoadingMessage, docks it over the whole form and brings it to the
 * front. Setting it to false takes the overlay off the form but keeps the instance for the next
 * show. Calls from another thread are marshalled to the form's UI thread with a blocking Invoke.
 * Closing runs RalsarelFormClosed and then DisposePage, which hands the form to FormDestroyer to
 * release its child controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Presentation.Resources;
using System.Collections.Generic;

namespace RALSAREL.Presentation.Controls.BaseControls
{
   /// <summary>
   /// Base for the dialog-style forms. Unlike the ribbon variant, it exposes SetLoadingText, which
   /// RalsarelBaseUserControl calls on a parent RalsarelForm to change the text of the form's
   /// overlay.
   /// </summary>
   public class BaseRalsarelForm : XtraForm
   {
      #region [ Loading proccess ]

      private bool _isLoading;

      /// <summary>
      /// Backed by a field with no initializer, so this list is null until a caller assigns one.
      /// The user-control base starts with an empty list instead.
      /// </summary>
      [Browsable(true)]
      [EditorBrowsable(EditorBrowsableState.Always)]
      public List<AlerTypes> AlertTypeList
      {
         get { return _alertTypeList; }
         set { _alertTypeList = value; }
      }

      /// <summary>
      /// Created the first time the overlay is shown and kept after that. Hiding only removes it
      /// from Controls, so later shows reuse the same instance with refreshed text.
      /// </summary>
      private RalsarelWaitControl _waitControl;

      public bool IsLoading
      {
         get { return _isLoading; }

         // Every assignment reruns SetLoadingState, even when the value has not changed.
         set
         {
            _isLoading = value;

            SetLoadingState();
         }
      }

      /// <summary>
      /// Both texts stay null until SetLoadingText sets them, and they are passed to the wait
      /// control unchanged.
      /// </summary>
      protected string LoadingHeader = null;

      protected string LoadingMessage = null;

      /// <summary>
      /// Stores the texts for the next show and, if an overlay already exists (shown or hidden),
      /// updates it at once. No Invoke is done here, so when an overlay exists this must run on the
      /// UI thread.
      /// </summary>
      public void SetLoadingText(string header = null, string message = null)
      {
         LoadingHeader = header;
         LoadingMessage = message;

         if(_waitControl != null)
            _waitControl.SetText(LoadingHeader, LoadingMessage);
      }
      public virtual void StatusBarAyarla(string statusText)
      {

      }

      /// <summary>
      /// In each case the two branches run the same steps. InvokeRequired only decides whether
      /// those steps run directly or through a blocking Invoke on the form's UI thread.
      /// </summary>
      private void SetLoadingState()
      {
         if(_isLoading)
         {
            if(InvokeRequired)
            {
               Invoke(new Action(() =>
               {
                  if(_waitControl == null)
                  {
                     _waitControl = new RalsarelWaitControl(LoadingHeader, LoadingMessage);
                  }
                  else
                  {
                     _waitControl.SetText(LoadingHeader, LoadingMessage);
                  }

                  Controls.Add(_waitControl);
                  // Dock Fill makes the overlay cover the whole client area. BringToFront then
                  // puts it above the form's other controls in z-order, so they cannot be clicked
                  // while loading.
                  _waitControl.Dock = DockStyle.Fill;
                  _waitControl.BringToFront();
               }));
            }
            else
            {
               if(_waitControl == null)
               {
                  _waitControl = new RalsarelWaitControl(LoadingHeader, LoadingMessage);
               }
               else
               {
                  _waitControl.SetText(LoadingHeader, LoadingMessage);
               }

               Controls.Add(_waitControl);
               _waitControl.Dock = DockStyle.Fill;
               _waitControl.BringToFront();
            }
         }
         else
         {
            // Hiding removes the overlay from Controls without disposing it. If no overlay was
            // ever created, nothing happens.
            if(InvokeRequired)
            {
               Invoke(new Action(() =>
               {
                  if(_waitControl == null)
                  {
                     return;
                  }

                  Controls.Remove(_waitControl);
               }));
            }
            else
            {
               if(_waitControl == null)
               {
                  return;
               }

               Controls.Remove(_waitControl);
            }
         }
      }

      #endregion

      private List<AlerTypes> _alertTypeList;

      private System.ComponentModel.IContainer components;

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
      }
      #region [Constructors]

      /// <summary>
      /// Empty Constructor Of the BaseRalsarelForm
      /// </summary>
      public BaseRalsarelForm()
      {
         InitializeComponent();
      }
      #endregion

      /// <summary>
      /// FormClosed handlers in derived forms call this method. Overrides can extend or replace the
      /// release step.
      /// </summary>
      public virtual void RalsarelFormClosed()
      {
         DisposePage();
      }

      /// <summary>
      /// Only the form's child controls are released here, through FormDestroyer. The form itself
      /// is not disposed by this call.
      /// </summary>
      public virtual void DisposePage()
      {
         FormDestroyer.DestroyForm(this);
      }

      /// <summary>
      /// Disposes the designer container created in InitializeComponent before the base form does
      /// its own disposal.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if(disposing && components != null)
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
         AutoScaleMode = AutoScaleMode.None;
         Text = "RalsarelForm";
      }
   }

   /// <summary>
   /// Ribbon-based counterpart, used as the base of the main window. It has the same overlay and
   /// close chain, but no SetLoadingText and no designer container.
   /// </summary>
   public class BaseRalsarelMainForm : RibbonForm
   {
      #region [ Loading proccess ]

      private bool _isLoading;

      private RalsarelWaitControl _waitControl;

      public bool IsLoading
      {
         get { return _isLoading; }

         set
         {
            _isLoading = value;

            SetLoadingState();
         }
      }

      protected string LoadingHeader = null;

      protected string LoadingMessage = null;

      public virtual void StatusBarAyarla(string statusText)
      {
         
      }

      /// <summary>
      /// Same overlay logic as BaseRalsarelForm, for the ribbon main form.
      /// </summary>
      private void SetLoadingState()
      {
         if(_isLoading)
         {
            if(InvokeRequired)
            {
               Invoke(new Action(() =>
               {
                  if(_waitControl == null)
                  {
                     _waitControl = new RalsarelWaitControl(LoadingHeader, LoadingMessage);
                  }
                  else
                  {
                     _waitControl.SetText(LoadingHeader, LoadingMessage);
                  }

                  Controls.Add(_waitControl);
                  _waitControl.Dock = DockStyle.Fill;
                  _waitControl.BringToFront();
               }));
            }
            else
            {
               if(_waitControl == null)
               {
                  _waitControl = new RalsarelWaitControl(LoadingHeader, LoadingMessage);
               }
               else
               {
                  _waitControl.SetText(LoadingHeader, LoadingMessage);
               }

               Controls.Add(_waitControl);
               _waitControl.Dock = DockStyle.Fill;
               _waitControl.BringToFront();
            }
         }
         else
         {
            if(InvokeRequired)
            {
               Invoke(new Action(() =>
               {
                  if(_waitControl == null)
                  {
                     return;
                  }

                  Controls.Remove(_waitControl);
               }));
            }
            else
            {
               if(_waitControl == null)
               {
                  return;
               }

               Controls.Remove(_waitControl);
            }
         }
      }
      #endregion

      public BaseRalsarelMainForm()
      {
      }

       /// <summary>
       /// Event for Closed Forms
       /// </summary>
       public virtual void RalsarelFormClosed()
      {
         DisposePage();
      }

      public virtual void DisposePage()
      {
         FormDestroyer.DestroyForm(this);
      }
   }
}
