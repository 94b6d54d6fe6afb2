/*
 * Three accept modes numbered from 1: License, Dog and Hardware.
 */
namespace RaldeRel {
    public enum AcceptMode {
        License = 1, Dog = 2, Hardware = 3
    }
}
