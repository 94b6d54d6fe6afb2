using System;

namespace ZalbeRio.DevControlEx
{
    public delegate void SelectValueChanged(object sender, EventArgs e);
}
