/*
 * Response carrying summary tiles for a user. Each TileViewInfo holds a main header, primary and
 * secondary content text, an image resource name and a Bitmap image, a background colour type and
 * a group header.
 */
using RALSAREL.Common.BusinessMessages;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kullanici
{
    [DataContract()]
    public class KullaniciOzetBilgiResponse : BaseBusinessResponse
    {
        public List<TileViewInfo> TileInfo { get; set; }
    }

    [DataContract()]
    public class TileViewInfo
    {
        public string HeaderMain { get; set; }
        public string ContentMain { get; set; }
        public string ContentSecondary { get; set; }
        public string ImageResourceName { get; set; }
        public System.Drawing.Bitmap Image { get; set; }
        public BackgroundColorType BackColor { get; set; }
        public string GroupHeader { get; set; }
    }


}
