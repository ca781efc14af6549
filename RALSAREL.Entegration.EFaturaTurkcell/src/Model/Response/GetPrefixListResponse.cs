/*
 * One entry of the list returned by GetPrefixList: a prefix, its type and whether it is the
 * default.
 */
namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Response
{
    public class GetPrefixListResponse:TurkcellBaseResponse
    {
        public int type { get; set; }
        public string prefix { get; set; }
        public bool isDefault { get; set; }
    }
}
