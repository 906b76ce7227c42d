using System;

namespace PelteVio
{
    // A serial port found by RT150Comm.getPorts. The combo box shows it by its caption.
    public class PortInfo
    {
        public String caption;
        public String name;
        public Bus bus;
        // Set once a reader has answered on this port, so it is tried first next time.
        public bool wired;

        public override String ToString()
        {
            return caption;
        }
    }
}
