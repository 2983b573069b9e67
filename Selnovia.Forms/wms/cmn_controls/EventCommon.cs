/*
 * Declares EventMinimized, a delegate with the usual sender and EventArgs handler signature.
 */
using System;

namespace wms.cmn_controls
{
    public delegate void EventMinimized(object sender, EventArgs e);
}
