/*
 * Delegate passing ProductDataEventArgs to its handlers and returning no value.
 */
using RaldeRel;

namespace RaldeRel {
    public delegate void ProductChangedEventHandler(ProductDataEventArgs e);    
}
