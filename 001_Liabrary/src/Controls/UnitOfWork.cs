using System.Windows.Forms;

namespace Liabrary
{
    // Reads the lists of lookup controls again (after masters changed): the combo columns and
    // the lookup combos given; the other places are left null by the screens.
    public class UnitOfWork
    {
        public void FillCombo(DataGridView grd = null, ZalverioComboColumn colCombo = null, ZalverioComboColumn colCombo2 = null, ZalverioMultiCombo cboCombo = null, ZalverioMultiCombo cboCombo2 = null)
        {
            colCombo?.FillList();
            colCombo2?.FillList();
            cboCombo?.FillList();
            cboCombo2?.FillList();
        }
    }
}
