/*
 * Group box and picture box subclasses that add nothing but a constructor taking a designer
 * container.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Liabrary
{
    public class ZalverioGroupBox : GroupBox
    {
        public ZalverioGroupBox() { }
        /// <summary>
        /// A null container is skipped, so the control is simply left unregistered.
        /// </summary>
        public ZalverioGroupBox(IContainer container) : this() { container?.Add(this); }
    }

    public class ZalverioPictureBox : PictureBox
    {
        public ZalverioPictureBox() { }
        public ZalverioPictureBox(IContainer container) : this() { container?.Add(this); }
    }
}
