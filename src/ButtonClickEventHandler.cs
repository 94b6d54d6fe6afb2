/*
 * Delegate taking a sender and System.EventArgs, returning no value.
 */
using System;

namespace RaldeRel {
    public delegate void ButtonClickEventHandler(object sender, System.EventArgs e);
}
