/*
 * Public contract that asks implementers for a single parameterless DisposePage method.
 */
namespace RALSAREL.Presentation.Controls.BaseControls.Interfaces
{
    public interface IRalsarelUserControl
    {
        void DisposePage();
    }
}
