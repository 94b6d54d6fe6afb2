/*
 * Three delete choices numbered 1 to 3: SelectedRows, DisplayAll and NDays.
 */
namespace RaldeRel {
    public enum DeleteType {
        SelectedRows=1, DisplayAll = 2, NDays = 3 ,
    }
}
