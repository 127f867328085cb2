/*
 * Declares a handler signature taking a sender and EditableListViewSubmittingEventArgs.
 */
namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public delegate void EditableListViewSubmitting(object sender, EditableListViewSubmittingEventArgs e);
}
