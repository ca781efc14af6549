/*
 * Shared base for the application's user controls, giving them load-time default values and a
 * loading overlay. OnLoad calls the SetDefaultValues hook on this control and on nested
 * RalsarelSubControls, then OnSetDefaultValuesCompleted. The IsLoading setter runs
 * SetLoadingState, which places the overlay according to Parent. Under an XtraTabPage the overlay
 * goes on the page. Under a RalsarelForm the form's own IsLoading and SetLoadingText are driven
 * instead. Otherwise the overlay goes on the control itself. Setting LoadingMessage while loading
 * pushes the new text to whichever overlay is in use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraTab;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Presentation.Resources;
using System.Windows.Forms;

namespace RALSAREL.Presentation.Controls.BaseControls
{
    /// <summary>
    /// Base user control for application
    /// </summary>
    public partial class RalsarelBaseUserControl : BaseRalsarelUserControl
    {
        /// <summary>
        /// When false, OnLoad stops right after base.OnLoad: the defaults, the child walk, the
        /// completion hook and the focus step are all skipped. RalsarelSubControl clears this flag
        /// so that its defaults come only from the enclosing control's walk.
        /// </summary>
        protected bool RunDefaultValuesSetter = true;

        #region [Overrides]

        /// <summary>
        /// Load order: the form's own defaults, then the defaults of nested RalsarelSubControls, then
        /// the completion hook, then focus.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if(!RunDefaultValuesSetter)
                return;

            SetDefaultValues();

            SetChildControlsDefaultValues(this);

            OnSetDefaultValuesCompleted();

            // Focus comes last, after every default value is set. When _focusedControl is null,
            // focus is not changed.
            _focusedControl?.Focus();
        }

        /// <summary>
        /// Walks the tree recursively but stops at each RalsarelSubControl, so the children of a sub
        /// control are not visited.
        /// </summary>
        private void SetChildControlsDefaultValues(Control uControl)
        {
            // Example: a panel holding a RalsarelSubControl that itself holds another
            // RalsarelSubControl. The walk recurses into the panel and calls SetDefaultValues on
            // the outer sub control only.
            foreach(Control childControl in uControl.Controls)
            {
                if(childControl is RalsarelSubControl)
                    (childControl as RalsarelSubControl).SetDefaultValues();
                else
                    SetChildControlsDefaultValues(childControl);
            }
        }

        /// <summary>
        /// Overriden by Controls
        /// </summary>
        public virtual void SetDefaultValues()
        {
            
        }
        #endregion


        #region [ Loading proccess ]

        private bool _isLoading;

        /// <summary>
        /// Created on first need and reused afterwards. It may be attached to the parent tab page
        /// rather than to this control, which is why the hide branch checks the parent again.
        /// </summary>
        private RalsarelWaitControl _waitControl;

        private string _loadingMesaj;

        /// <summary>
        /// A plain field, so changing it alone does not refresh a visible overlay. The new header
        /// is only sent along when LoadingMessage is next set or the overlay is next shown.
        /// </summary>
        public string LoadingHeader;

        public string LoadingMessage
        {
            get { return _loadingMesaj; }
            set
            {
                _loadingMesaj = value;

                // While loading, the shown text is updated: on this control's own overlay if it
                // has one, otherwise on the parent RalsarelForm if that form is showing its overlay.
                if(IsLoading)
                {
                    if(_waitControl != null)
                        _waitControl?.SetText(LoadingHeader, LoadingMessage);
                    else
                    {
                        // The form is only updated while it shows its own overlay, which happens
                        // when this control started loading with the form as its parent.
                        RalsarelForm page = Parent as RalsarelForm;
                        if(page != null
                            && page.IsLoading)
                        {
                            page.SetLoadingText(LoadingHeader, LoadingMessage);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts as an empty list, unlike the form's AlertTypeList, which is null until it is
        /// assigned.
        /// </summary>
        private List<AlerTypes> _alertTypeList = new List<AlerTypes>();

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public List<AlerTypes> AlertTypeList
        {
            get { return _alertTypeList; }
            set { _alertTypeList = value; }
        }

        public bool IsLoading
        {
            get { return _isLoading; }

            // Every assignment reruns SetLoadingState, even when the value is unchanged.
            set
            {
                _isLoading = value;

                SetLoadingState();
            }
        }

        /// <summary>
        /// Where the overlay goes depends on the parent. Under a tab page it covers the page; under
        /// an RalsarelForm the form shows its own overlay; otherwise it covers this control, for sub and
        /// user controls only.
        /// </summary>
        private void SetLoadingState()
        {
            if(_isLoading)
            {
                if(InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        // Parent is read inside the Invoke, so the parent check and the Add both
                        // run on the UI thread.
                        XtraTabPage tabPage = Parent as XtraTabPage;

                        if(tabPage != null)
                        {
                            if(_waitControl == null)
                            {
                                _waitControl = new RalsarelWaitControl(LoadingHeader, LoadingMessage);
                            }
                            else
                            {
                                _waitControl.SetText(LoadingHeader, LoadingMessage);
                            }

                            // The overlay is added to the tab page, not to this control, so it
                            // also covers every sibling control on that page.
                            tabPage.Controls.Add(_waitControl);
                            _waitControl.Dock = DockStyle.Fill;
                            _waitControl.BringToFront();
                        }
                        else
                        {
                            RalsarelForm page = Parent as RalsarelForm;
                            if(page != null)
                            {
                                // The text goes first, so that setting the form's IsLoading right
                                // after shows the overlay with the new header and message.
                                page.SetLoadingText(LoadingHeader, LoadingMessage);
                                page.IsLoading = true;
                            }
                            else
                            {
                                // With any other parent, only RalsarelSubControl and
                                // RalsarelUserControl instances get an overlay on themselves. Any
                                // other derived type shows nothing.
                                if(this is RalsarelSubControl)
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
                                else if(this is RalsarelUserControl)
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
                        }
                    }));
                }
                else
                {
                    XtraTabPage tabPage = Parent as XtraTabPage;

                    if(tabPage != null)
                    {
                        if(_waitControl == null)
                        {
                            _waitControl = new RalsarelWaitControl(LoadingHeader, LoadingMessage);
                        }
                        else
                        {
                            _waitControl.SetText(LoadingHeader, LoadingMessage);
                        }

                        tabPage.Controls.Add(_waitControl);
                        _waitControl.Dock = DockStyle.Fill;
                        _waitControl.BringToFront();
                    }
                    else
                    {
                        RalsarelForm page = Parent as RalsarelForm;
                        if(page != null)
                        {
                            page.SetLoadingText(LoadingHeader, LoadingMessage);
                            page.IsLoading = true;
                        }
                        else
                        {
                            if(this is RalsarelSubControl)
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
                            else if(this is RalsarelUserControl)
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
                    }
                }
            }
            else
            {
                if(InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        // With no local overlay, the form may be the one showing it. The form is
                        // told to stop only if it is loading, and the method then returns.
                        if(_waitControl == null)
                        {
                            RalsarelForm page = Parent as RalsarelForm;
                            if(page != null
                                && page.IsLoading)
                            {
                                page.IsLoading = false;
                            }

                            return;
                        }

                        // The overlay is removed from where the show branch added it: the tab page
                        // if the parent is one, otherwise this control.
                        XtraTabPage tabPage = Parent as XtraTabPage;
                        if(tabPage != null)
                        {
                            tabPage.Controls.Remove(_waitControl);
                        }
                        else if(this is RalsarelSubControl)
                        {
                            Controls.Remove(_waitControl);
                        }
                        else
                        {
                            Controls.Remove(_waitControl);
                        }
                    }));
                }
                else
                {
                    if(_waitControl == null)
                    {
                        RalsarelForm page = Parent as RalsarelForm;
                        if(page != null
                            && page.IsLoading)
                        {
                            page.IsLoading = false;
                        }

                    }

                    XtraTabPage tabPage = Parent as XtraTabPage;
                    if(tabPage != null)
                    {
                        tabPage.Controls.Remove(_waitControl);
                    }
                    else if(this is RalsarelSubControl)
                    {
                        Controls.Remove(_waitControl);
                    }
                    else
                    {
                        Controls.Remove(_waitControl);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// call from ui to transaction on set user control default value completed
        /// </summary>
        public virtual void OnSetDefaultValuesCompleted()
        {
            
        }

        /// <summary>
        /// Empty by default. Derived controls override it.
        /// </summary>
        public virtual void SayfaTemizle()
        {
            
        }
   }
}
