namespace RALSAREL.Common.StaticData
{
    public partial class Styles
    {
    }
}
