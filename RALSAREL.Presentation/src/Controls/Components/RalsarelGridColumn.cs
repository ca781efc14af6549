/*
 * Grid column that starts filterable, non-editable and read-only, and writes each setting into the
 * DevExpress column options at the moment its property is assigned. DataType applies alignment and
 * display format, and it reads FlexibleWidth at that moment, so FlexibleWidth has to be set first
 * to take effect. ColumnAtuhenticationType looks up the user's permission in
 * UserAuthentication.PageFunctionList and stores the result. YetkiAyarla later hides the column if
 * that permission was denied. SetWidth turns RalsarelGridColumnFieldType into width, minimum and
 * maximum values.
 */
using System;
using System.Linq;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Presentation.Resources;

namespace RALSAREL.Presentation.Controls.Components
{
    public class RalsarelGridColumn : GridColumn
    {
        /// <summary>
        /// Defaults to allowed and only SetAuth can clear it, so a column with no authentication
        /// type, or with no matching entry, stays visible.
        /// </summary>
        bool _isAuthenticated = true;
        bool _isButtonInclude;

        bool _isFilterColumn = true;

        /// <summary>
        /// Kolonu göster.
        /// </summary>
        bool _SutunAyarlarindaGoster = true;

        RalsarelGridColumnDataType _dataType = RalsarelGridColumnDataType.NotSet;
        AuthenticationFunctionType _authType;

        [DefaultValue(AuthenticationFunctionType.None)]
        public AuthenticationFunctionType ColumnAtuhenticationType
        {
            get { return _authType; }
            set
            {
                // The permission is evaluated only here. The function list has to be loaded before
                // this property is assigned, because later changes to the list are not picked up.
                _authType = value;
                SetAuth();
            }
        }
        /// <summary>
        /// Alan kısa ise otomatik olarak "..." yapıp Button haline getirebiliriz.
        /// </summary>
        public bool IsButtonInclude
        {
            get { return _isButtonInclude; }
            set
            {
                // Whatever value is assigned, editing is turned on and read-only is cleared.
                // Assigning false does not bring back the read-only default set in the
                // constructor.
                _isButtonInclude = value;
                //button ile seçime izin ver. 
                OptionsColumn.AllowEdit = true;
                OptionsColumn.ReadOnly = false;
            }
        }

        bool _isNotSelection;
        public bool isNotSelection
        {get { return _isNotSelection; }set { _isNotSelection = value; }}

        /// <summary>
        /// Filtreleme işlemi aktif ya da değil
        /// </summary>
        public bool IsFilterColumn
        {
            get { return _isFilterColumn; }
            set
            {
                _isFilterColumn = value;
                // Keeps the flag and the grid's filter option in step.
                OptionsFilter.AllowFilter = _isFilterColumn;
            }
        }

        #region YetkiAyarla
        public bool SutunAyarlarindaGoster
        {
            get { return _SutunAyarlarindaGoster; }
            set { _SutunAyarlarindaGoster = value; }
        }
        #endregion

        #region Genişlik
        bool _flexibleWidth;
        /// <summary>
        /// Genişlik değeri true ise kolonun genişliğini ayarlar.
        /// </summary>
        public bool FlexibleWidth
        {
            get { return _flexibleWidth; }
            set { _flexibleWidth = value; }
        }
        #endregion


        #region Veri Formatı

        /// <summary>
        /// GridView Columnlarının Data format ayarlarının otomatik yapılması için kullanılır
        /// </summary>
        public RalsarelGridColumnDataType DataType
        {
            get { return _dataType; }
            set
            {
                _dataType = value;
                SetDataFormat();
            }
        }
        public RalsarelGridColumn()
        {
            //başlangıç değerleri
            OptionsFilter.AllowFilter = true;
            // Columns start display-only; IsButtonInclude is the setter in this class that turns
            // editing on.
            OptionsColumn.AllowEdit = false;
            OptionsColumn.ReadOnly = true;
        }

        private void SetDataFormat()
        {
            // Runs only if FlexibleWidth was already true when DataType was assigned; BestFit
            // sizes the column to its content.
            if (_flexibleWidth)
            {
                OptionsColumn.FixedWidth = false;
                BestFit();
            }

            // UseTextOptions has to be on for the alignment below to be used. Every type starts
            // centered, and then Decimal and Integer switch to right alignment.
            AppearanceCell.Options.UseTextOptions = true;
            AppearanceHeader.Options.UseTextOptions = true;
            AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            switch (_dataType)
            {
                // The date format string comes from the GridViewTarihFormat resource.
                case RalsarelGridColumnDataType.Datetime:
                    DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    DisplayFormat.FormatString = Helper.GetObject<string>("GridViewTarihFormat");
                    break;
                case RalsarelGridColumnDataType.Decimal:
                    DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    // "n2" gives two decimal places with group separators; for example, 1234.5
                    // shows as 1,234.50 under an English culture.
                    DisplayFormat.FormatString = "n2";
                    AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    break;
                case RalsarelGridColumnDataType.Integer:
                    AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    break;
                // Other types keep the centered alignment and whatever display format is already
                // set.
                default:
                    break;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }


        #region RalsarelGridColumnFieldType
        RalsarelGridColumnField _columnField;
        [Description("Belirtilen field türüne göre otomatik sütun uzunluğu ayarlanır")]
        public RalsarelGridColumnField RalsarelGridColumnFieldType
        {
            get { return _columnField; }
            set
            {
                _columnField = value;
            }
        }
        int _columnWidth;
        void SetWidth()
        {
            // Minimum width used by any case that does not set its own. For example, Tarih ends up
            // with MinWidth 50, Width 80 and MaxWidth 80.
            var _minWidth = 50;//en düşük width otomatik tutulur
            switch (_columnField)
            {
                // Minimum and maximum both equal the best-fit width, so the row number column
                // cannot be resized.
                case RalsarelGridColumnField.RowNumber:
                    _columnWidth = GetBestWidth();
                    _minWidth = _columnWidth;
                    MaxWidth = _columnWidth;
                    // Clearing FlexibleWidth makes a later DataType assignment skip BestFit.
                    FlexibleWidth = false;
                    break;

                case RalsarelGridColumnField.HastaAdiSoyadi:
                    _columnWidth = GetBestWidth();
                    // Allows shrinking by up to 50 from the best-fit width: a best width of 220
                    // gives MinWidth 170 and MaxWidth 220.
                    _minWidth = _columnWidth - 50;
                    MaxWidth = _columnWidth;
                    break;
                case RalsarelGridColumnField.UrunAdi:
                    _columnWidth = 350;
                    _minWidth = _columnWidth - 50;
                    MaxWidth = 400;
                    break;
                case RalsarelGridColumnField.Tarih:
                    _columnWidth = 80;
                    MaxWidth = 80;
                    FlexibleWidth = false;
                    break;
                // Tutar sets no MaxWidth, so any maximum already set stays in place.
                case RalsarelGridColumnField.Tutar:
                    _columnWidth = 75;
                    _minWidth = 60;
                    break;
                case RalsarelGridColumnField.UyariResim:
                    _columnWidth = 30;
                    _minWidth = 30;
                    MaxWidth = 30;
                    FlexibleWidth = false;
                    break;
                case RalsarelGridColumnField.EditButtonField:
                    _columnWidth = 26;
                    _minWidth = 26;
                    MaxWidth = 26;
                    FlexibleWidth = false;
                    break;
                // NotSet sets no values in the switch, but the assignments after it still run.
                // MinWidth becomes 50, and Width takes the last computed _columnWidth, which is 0
                // if nothing has set it.
                case RalsarelGridColumnField.NotSet:
                    break;
            }
            MinWidth = _minWidth;
            Width = _columnWidth;
        }
        #endregion

        #region Authentication

        /// <summary>
        /// Otomatik Authentication uygular
        /// </summary>
        private void SetAuth()
        {
            // Nothing changes when the type is None or the list is not loaded. A type with no
            // matching entry also leaves the current value in place.
            if (_authType != AuthenticationFunctionType.None && UserAuthentication.PageFunctionList != null)
            {//sayfaya atanan tüm kolonlar aktif olması için none seçilmez. default none olarak set edilir.

                // Uses the first entry with this function type; its OpSelect decides whether the
                // column may be shown.
                var pageFunction = UserAuthentication.PageFunctionList.FirstOrDefault(x => x.FunctionType == _authType);
                if (pageFunction != null)
                {
                    _isAuthenticated = pageFunction.OpSelect;
                }
            }
        }

        /// <summary>
        /// Yetkisiz ise False döndürür
        /// </summary>
        /// <returns></returns>
        public bool YetkiAyarla()
        {
            if (!_isAuthenticated)
            {
                // Hiding works only one way: an allowed result leaves Visible and Width as they
                // are.
                Visible = false;//columni gizle
                Width = 0;
            }
            return _isAuthenticated;

        }

        #endregion
    }
}
