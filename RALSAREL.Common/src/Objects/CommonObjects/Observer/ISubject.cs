/*
 * Declares Attach and Detach, each taking an IObserver, and a parameterless Notify.
 */
namespace RALSAREL.Common.Objects.CommonObjects.Observer
{
    public interface ISubject
    {
        void Attach(IObserver observer);
        void Detach(IObserver observer);
        void Notify();
    }
}
