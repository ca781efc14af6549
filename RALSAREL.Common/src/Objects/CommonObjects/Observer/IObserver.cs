/*
 * A single method, Update, receives an ISubject, the interface declared alongside it.
 */
namespace RALSAREL.Common.Objects.CommonObjects.Observer
{
    public interface IObserver
    {
        void Update(ISubject subject);
    }
}
