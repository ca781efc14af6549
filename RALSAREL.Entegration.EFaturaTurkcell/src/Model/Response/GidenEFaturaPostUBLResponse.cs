namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Response
{
    /// <summary>
    /// GidenEFaturaPostUBLResponse isimli  Response class'ımız.
    /// </summary>
    public class GidenEFaturaPostUBLResponse : TurkcellBaseResponse
    {

    }
}
