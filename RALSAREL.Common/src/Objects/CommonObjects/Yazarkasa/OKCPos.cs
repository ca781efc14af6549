/*
 * A POS entry that adds an int DeviceType to the Index and Name set by MainPosObject.
 */
namespace RALSAREL.Common.Objects.CommonObjects.Yazarkasa
{
    public class OKCPos : MainPosObject
    {
        public int DeviceType { get; set; }
        public OKCPos(int index, string name, int deviceType) : base(index, name)
        {
            DeviceType = deviceType;
        }
    }
}
