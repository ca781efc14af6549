namespace RALSAREL.Common.Objects.CommonObjects.ChatObjects
{
    // HYS-2941 : Tarayıcı ChatApp'i ayrı proje olduğu için aynı class'ı oluşturdum.
    public class RalsarelChatChannel
    {
        /// <summary>
        /// The ChanelName spelling is part of the shared type and must match the other project.
        /// </summary>
        public string ChanelName { get; set; }
    }

    public class RosterList
    {
        public string JabberId { get; set; }
        public string ArkadasAdi { get; set; }
        public string Durum { get; set; }
    }

}
