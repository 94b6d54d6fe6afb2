/*
 * Combo box edit styles numbered 0 to 2: ReadOnly, SelectOnly, EditAndSelect.
 */
namespace RaldeRel {
    public enum ComboboxEditStyle {
        ReadOnly = 0, SelectOnly = 1, EditAndSelect = 2
    }
}
