/*
 * Frees the main form's designer container, buttons and raw log text box when disposing, then
 * always runs the base Form disposal.
 */
using System.Windows.Forms;

namespace KetNoiDauCan {
public partial class Form1 : Form {
    protected override void Dispose(bool disposing){

        // Controls are released only on explicit disposal, not during finalization.
        if (disposing){

            if (components != null)
            {
                components.Dispose();
            }
            btnExit.Dispose();
            btnToFile.Dispose();
            btnToSet.Dispose();
            btnExcel.Dispose();
            btnCloseEx.Dispose();
            btnSetup.Dispose();
            txtRawLog.Dispose();
        }
        base.Dispose(disposing);
    }
}
}
