/*
 * Internal contract with two settable untyped object properties and a DisposePage method.
 */
namespace RALSAREL.Presentation.Controls.BaseControls.Interfaces
{
    interface IRalsarelForm
    {
        object PrePageData { get; set; }
        object PostPageData { get; set; }
        void DisposePage();
    }
}
