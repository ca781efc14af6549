/*
 * Response holding an int Result plus four strings of returned data, with a ToString override for
 * one-line output.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class IngenicoFunctionCallResponse : BaseBusinessResponse
    {
        [DataMember]
        public int Result { get; set; }
        [DataMember]
        public string ResultData { get; set; }
        [DataMember]
        public string ResultData1 { get; set; }
        [DataMember]
        public string ResultData2 { get; set; }
        [DataMember]
        public string ResultData3 { get; set; }

        /// <summary>
        /// Formats all five members in order; null strings print as empty and the trailing comma
        /// stays, e.g. Result 0 with ResultData "OK" gives "Result:0, ResultData:OK, ResultData1:,
        /// ResultData2:, ResultData3:,".
        /// </summary>
        public override string ToString()
        {
            return string.Format("Result:{0}, ResultData:{1}, ResultData1:{2}, ResultData2:{3}, ResultData3:{4},", Result, ResultData, ResultData1, ResultData2, ResultData3);
        }
    }
}
