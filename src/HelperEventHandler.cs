/*
 * Delegate taking a sender and DevExpress ButtonPressedEventArgs, returning no value.
 */
using DevExpress.XtraEditors.Controls;

namespace RaldeRel {
    public delegate void HelperEventHandler(object sender, ButtonPressedEventArgs e);
}
