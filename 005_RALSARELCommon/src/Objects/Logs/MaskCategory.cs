using RALSAREL.Common.Objects.Properties;

namespace RALSAREL.Common.Objects.Logs {
    /// <summary>
    /// Categories with implicit values from 0. Generic is the default for an unset value.
    /// </summary>
    internal enum MaskCategory { Generic, Identity, Phone, Name, Email, Secret }
}
