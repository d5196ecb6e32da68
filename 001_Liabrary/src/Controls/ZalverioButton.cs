/*
 * A plain Button whose container constructor adds it to the given container, if any.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Liabrary
{
    public class ZalverioButton : Button
    {
        public ZalverioButton() { }
        public ZalverioButton(IContainer container) : this() { container?.Add(this); }
    }
}
