/*
 * Shapes an error reply from the service: the base response plus an Error that holds a title and a
 * detail text.
 */
namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Response
{
    public class ErrorResponse : TurkcellBaseResponse
    {
        public ErrorDetail Error { get; set; }
    }

    public class ErrorDetail
    {
        public string Title { get; set; }
        public string Detail { get; set; }

    }
}
