
/*
 * Names the record kinds an import can hold, numbered from 1, so the default zero matches no
 * member.
 */
namespace RaldeRel {
    public enum ImportDataType {
        Product = 1, Customer = 2, Supplier = 3
    }
}
