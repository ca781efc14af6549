/*
 * Response listing OKC device models, each an int id with mark, model and document_info strings.
 * Two helper classes describe a named document with its link and a list of such documents.
 */
using RALSAREL.Common.BusinessMessages;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa
{
    public class OKCDeviceModelListSelectResponse : BaseBusinessResponse
    {
        public List<OKCDeviceModelInfo> DeviceModelList { get; set; }
    }
    public class OKCDeviceModelInfo
    {
        public int id { get; set; }
        public string device_mark { get; set; }
        public string model { get; set; }
        /// <summary>
        /// document_info is a plain string; nothing in these types turns it into an
        /// OKCDeviceMarkModelObjectList.
        /// </summary>
        public string document_info { get; set; }
    }
    public class OKCDeviceMarkModelObject
    {
        public string document_name { get; set; }
        
        public string link { get; set; }
    }
    public class OKCDeviceMarkModelObjectList
    {
        public List<OKCDeviceMarkModelObject> document_list { get; set; }
    }
}
