/*
 * Builds alert descriptions with a title, message, background and text colors, duration, type,
 * DevExpress Alerter click handlers and optional extra buttons. Static factories fill in the
 * color, type and a default duration for each kind, and CreateNotification picks a factory from a
 * UiNotificationType. UIAlertButton describes one extra button.
 */
using DevExpress.XtraBars.Alerter;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace RALSAREL.Common.Objects.CommonObjects.Notification
{
    public class UiNotification
    {
        /// <summary>
        /// These are const because C# optional-parameter defaults must be compile-time constants;
        /// each factory uses one as the default for its duration argument.
        /// </summary>
        private const int ErrorDuration = 0;
        private const int WarningDuration = 10;
        private const int SuccessDuration = 2;
        private const int InfoDuration = 5;

        /// <summary>
        /// Background colors for each kind; they are static and get-only, so all instances share
        /// them and no caller can replace them.
        /// </summary>
        private static Color SuccessColor { get; } = Color.Green;
        private static Color ErrorColor { get; } = Color.FromArgb(255, 54, 54);
        private static Color WarningColor { get; } = Color.LightSlateGray;
        private static Color InfoColor { get; } = Color.FromArgb(49, 140, 207);
        private static Color AdviceColor { get; } = Color.Yellow;

        /// <summary>
        /// Text color, white unless a factory overrides it; AdviceNotification sets black to go
        /// with its yellow background.
        /// </summary>
        public Color ForeColor { get; set; }= Color.White;

        public UiNotification()
        {
        }

        public string Title { get; set; }

        public string Message { get; set; }

        public Color Color { get; set; }

        public int Duration { get; set; }

        public UiNotificationType Type { get; set; }

        public AlertClickEventHandler ClickEvent { get; set; }
        public AlertButtonClickEventHandler ButtonClickEvent { get; set; }
        /// <summary>
        /// Buttons starts as an empty list, so callers can add to it without a null check unless
        /// someone replaces the list.
        /// </summary>
        public List<UIAlertButton> Buttons = new List<UIAlertButton>();

        public object Tag { get; set; }


        /// <summary>
        /// Each factory builds the object with an initializer, and a passed duration overrides the
        /// default; for example, SuccessNotification(t, m, 5) sets Duration to 5 instead of 2.
        /// </summary>
        public static UiNotification SuccessNotification(string title, string message, int duration = SuccessDuration)
        {
            return new UiNotification
            {
                Color = SuccessColor,
                Duration = duration,
                Type = UiNotificationType.Success,
                Title = title,
                Message = message
            };
        }

        public static UiNotification ErrorNotification(string title, string message, int duration = ErrorDuration)
        {
            return new UiNotification
            {
                Color = ErrorColor,
                Duration = duration,
                Type = UiNotificationType.Error,
                Title = title,
                Message = message
            };
        }

        public static UiNotification WarningNotification(string title, string message, int duration = WarningDuration)
        {
            return new UiNotification
            {
                Color = WarningColor,
                Duration = duration,
                Type = UiNotificationType.Warning,
                Title = title,
                Message = message
            };
        }

        public static UiNotification InfoNotification(string title, string message, int duration = InfoDuration)
        {
            return new UiNotification
            {
                Color = InfoColor,
                Duration = duration,
                Type = UiNotificationType.Success,
                Title = title,
                Message = message
            };
        }
        
        /// <summary>
        /// Uses the info duration default together with the yellow AdviceColor and black text.
        /// </summary>
        public static UiNotification AdviceNotification(string title, string message, int duration = InfoDuration)
        {
            return new UiNotification
            {
                Color = AdviceColor,
                Duration = duration,
                Type = UiNotificationType.Success,
                Title = title,
                Message = message,
                ForeColor = Color.Black
            };
        }
        /// <summary>
        /// Maps a type to its factory with that factory's default duration. A type that matches
        /// none of the four checks returns null, so callers must handle null.
        /// </summary>
        public static UiNotification CreateNotification(UiNotificationType type, string title, string message)
        {
            if (type == UiNotificationType.Info)
                return InfoNotification(title, message);

            if (type == UiNotificationType.Warning)
                return WarningNotification(title, message);

            if (type == UiNotificationType.Success)
                return SuccessNotification(title, message);

            if (type == UiNotificationType.Error)
                return ErrorNotification(title, message);

            return null;
        }
    }

    /// <summary>
    /// Describes one extra alert button: its image, tooltip, name, the Action to run and an
    /// optional confirmation text.
    /// </summary>
    public class UIAlertButton
    {
        public Image Image { get; set; }
        public String ToolTip { get; set; }
        public String Name { get; set; }

        public Action Action { get; set; }

        public String ConfirmMessageBeforeAction { get; set; }
    }
}
