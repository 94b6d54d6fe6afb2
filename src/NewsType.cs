/*
 * Two members numbered from 1: Help as 1 and News as 2.
 */
namespace RaldeRel {
    public enum NewsType {
        Help=1,News=2
    }
}
