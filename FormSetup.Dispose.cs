/*
 * Frees the setup form's designer container, its serial-port and indicator combo boxes, buttons
 * and labels when disposing, then always calls the base Form disposal.
 */
using System.Windows.Forms;

namespace KetNoiDauCan {
public partial class FormSetup : Form {

    protected override void Dispose(bool disposing){

        if(disposing){
            // The null check lets disposal go ahead when no container was created.
            if (components != null)
            {
                components.Dispose();
            }
            cboComPort.Dispose();
            cboBaudRate.Dispose();
            cboDataBit.Dispose();
            cboParity.Dispose();
            cboStopBit.Dispose();
            cboIndicatorModel.Dispose();
            btnRefresh.Dispose();
            btnSave.Dispose();
            btnCancel.Dispose();
            lblDot.Dispose();
            lblStatus.Dispose();
        }
        base.Dispose(disposing);
    }

}
}
