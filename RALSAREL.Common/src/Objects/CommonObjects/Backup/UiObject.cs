/*
 * Holds an enabled flag plus header and message texts for a UI display; the texts default to
 * Turkish "Backup" and "backup in progress, please wait" wording.
 */
namespace RALSAREL.Common.Objects.CommonObjects.Backup
{
    //
    // Ticket: HYS-2735
    //

    public class UIObject
    {
        public bool enabled { get; set; }
        public string header { get; set; } = "Yedekleme";

        public string
            message { get; set; } = "Yedekleme işlemi yapılıyor. Lütfen bekleyiniz.";
    }
}
