/*
 * Label subclass adding only a constructor that joins a given container.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Liabrary
{
    public class ZalverioLabel : Label
    {
        public ZalverioLabel() { }
        public ZalverioLabel(IContainer container) : this() { container?.Add(this); }
    }
}
