using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;

namespace RALSAREL.Entegration.EFaturaTurkcell.Model.Request
{
    /// <summary>
    /// TurkcellEArsivRequest isimli  Request class'ımız.
    /// </summary>
    public class TurkcellEArsivRequest : TurkcellBaseRequest
    {
    }
}
