/*
 * Holds a fetched document either as text in ResponseString or as a Stream in ResponseByte, and
 * the other member stays null.
 */
using System.IO;

namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Response
{
    public class GetUBLResponse : TurkcellBaseResponse
    {
        public Stream ResponseByte { get; set; }
        public string ResponseString { get; set; }
    }
}
