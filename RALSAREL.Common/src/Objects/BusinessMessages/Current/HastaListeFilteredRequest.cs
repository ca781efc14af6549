/*
 * Request wrapping one HastaListesiFiltre, which is null until set.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Current
{
    public class HastaListeFilteredRequest : BaseBusinessRequest
    {
        #region Properties
        public HastaListesiFiltre HastaListesiFiltre { get; set; }
        #endregion
    }
}
