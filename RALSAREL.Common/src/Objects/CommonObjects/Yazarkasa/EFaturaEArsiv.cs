/*
 * Adds an untyped Firma object to the Index and Name pair from MainPosObject. The constructor
 * passes both up to the base before storing firma.
 */
namespace RALSAREL.Common.Objects.CommonObjects.Yazarkasa
{
    public class EFaturaEArsiv : MainPosObject
    {
        public object Firma { get; set; }



        public EFaturaEArsiv(int index, string name, object firma) : base(index, name)
        {
            Firma = firma;
        }
    }
}
