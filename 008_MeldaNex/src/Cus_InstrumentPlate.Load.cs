using System;
using System.Windows.Forms;
using BralezaIPlugIn;

namespace MeldaNex
{
    public partial class Cus_InstrumentPlate : UserControl, IOrderPlate
    {
        private bool loadRaised;

        /// <summary>
        /// Load runs once, as under Windows. Mono raises it again each time the plate is moved
        /// into another form (pop-out and dock back), which would repeat the layout moves and
        /// start the worker threads again.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (loadRaised)
            {
                return;
            }
            loadRaised = true;
            base.OnLoad(e);
        }
    }
}
