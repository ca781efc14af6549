/*
 * An assembly-internal class whose only member is an empty constructor, separate from
 * DBHelpers.ParameterBag.
 */
namespace RALSAREL.Data.ObjectExecuter.Bags
{
    class ParameterBag
    {
        public ParameterBag()
        {

        }
    }
}
